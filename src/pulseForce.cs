/*
 * On Start, spawns the myPulseForce effect and treats each collider with a rigidbody inside radius
 * as hit by a blast. Depending on its tag, the blast destroys the ball and adds score, grants
 * coins for stars and time balls, or triggers a power-up or bomb; it then pushes every such body
 * with an explosion force. Powers.pMode sets which balls are destroyed: mode 1 removes blue, red,
 * black and time balls; mode 2 removes only black balls. In any other mode, blue and red balls
 * survive and only their GameManager hit flags are set. Sounds play only while the "fx" preference
 * is 0.
 */
using UnityEngine;

public class pulseForce : MonoBehaviour {
	
	public float radius;
	public float power;
	public Transform myPulseForce;
	void Start () {
		Instantiate(myPulseForce,transform.position,Quaternion.identity);
		Vector3 explosionPos = gameObject.transform.position;
		// Colliders without a rigidbody are skipped completely, including the explosion force at
		// the end of the loop.
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		foreach (Collider hit in colliders) {
		if (hit.rigidbody){
			if(hit.gameObject.tag=="blueBall"){
				if(Powers.pMode==1){
					Destroy(hit.gameObject);
				GameManager.score+=500;
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playBallS();
				}	
				}else{
					// Outside mode 1 the blue ball is not removed; it only raises the shared flag.
					// The red flag set below is the one redCollide checks before letting two red
					// balls pop.
					GameManager.blueBallHit=true;
				}	
			}
			if(hit.gameObject.tag=="redBall"){
				if(Powers.pMode==1){
					Destroy(hit.gameObject);
				GameManager.score+=500;
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playBallS();
				}			
				}else{
					GameManager.redBallHit=true;
				}	
			}
			if(hit.gameObject.tag=="blackBall"){
				if(Powers.pMode==1 || Powers.pMode==2){
					Destroy(hit.gameObject);
				GameManager.score+=750;
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playBallS();
				}	
				}
			}
			// In pMode 1 a time ball gives 1000 points. In any other mode it gives 750 points plus
			// 25 coins, the same reward timeBall grants on player contact.
			if(hit.gameObject.tag=="timeBall"){
				
				if(Powers.pMode==1){
					Destroy(hit.gameObject);
					GameManager.score+=1000;
					if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playBallS();
				}	
				}else{
					if(PlayerPrefs.GetInt("fx") == 0 ){
						playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
						myBallAudio.playMagicBallS();
					}						
				Destroy(hit.gameObject);
				GameManager.score+=750;
				// Coins are stored under the "coins" preference, so a stored 40 becomes 65 here;
				// the on-screen total is then refreshed through ShootingCoins.
				int myCoins=PlayerPrefs.GetInt("coins");
				PlayerPrefs.SetInt("coins",myCoins+25);
				ShootingCoins myCT=GameObject.Find("coinsTotal").GetComponent<ShootingCoins>();
				myCT.updateCoinsTotal();		
				}
			}
			if(hit.gameObject.tag=="stars"){
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playCoins();
				}
				Destroy(hit.gameObject);
				int myCoins=PlayerPrefs.GetInt("coins");
				PlayerPrefs.SetInt("coins",myCoins+100);
				ShootingCoins myCT=GameObject.Find("coinsTotal").GetComponent<ShootingCoins>();
				myCT.updateCoinsTotal();
			}

			if(hit.gameObject.tag=="frenzy"){
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playPowerUp();
				}

				Powers myPower=hit.gameObject.GetComponent<Powers>();
				myPower.enterPowerMode();
			}

			if(hit.gameObject.tag=="shield"){
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playPowerUp();
				}

				Powers myPower=hit.gameObject.GetComponent<Powers>();
				myPower.enterPowerMode();
			}
			if(hit.gameObject.tag=="bomb"){
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playBomb();
				}
				BombExplode myPower=hit.gameObject.GetComponent<BombExplode>();
				myPower.makeBomb();
			}
		// Force strength is power*5 with no upward modifier. This still runs for objects destroyed
		// above, because Destroy takes effect only at the end of the frame.
		hit.rigidbody.AddExplosionForce(power*5,explosionPos,radius,0);
		}
	}
		}
}
