/*
 * Sets the red ball's mass by mode: 200 in mode 1 and 25 in mode 2. When two red balls separate
 * after the player has hit a red ball, both are destroyed and a pulse is spawned.
 */
using UnityEngine;

public class redCollide : MonoBehaviour {
	
	public int redDummy;
	public Transform myPulseForce;

void Start () {
	// Every new red ball clears the shared flag, so once a red ball spawns, the player must hit a
	// red ball again before pairs can pop.
	GameManager.redBallHit=false;
		if(GameManager.gMode==1){
			gameObject.rigidbody.mass=200;
		}else if(GameManager.gMode==2){
			gameObject.rigidbody.mass=25;
		}
	}
	void OnCollisionExit(Collision collision) {
		if (collision.gameObject.tag=="Player"){
			GameManager.redBallHit=true;
		}
		if (collision.gameObject.tag=="redBall" && GameManager.redBallHit==true){
			// Sound, the points animation, 250 points and extra time (2 seconds in mode 1, 1 in
			// mode 2) come only when this ball's redDummy is 1. The pulse and both destroys happen
			// either way.
			if(redDummy==1){
				if(PlayerPrefs.GetInt("fx") == 0 ){
					playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
					myBallAudio.playBallS();
				}
				myPointsAnim myPA=GameObject.Find("newPointsAnim").GetComponent<myPointsAnim>();
				myPA.createNewPointsAnin();
				GameManager.score+=250;
				if(GameManager.gMode==1){
					timeKeeper.gameTime=timeKeeper.gameTime+2;
				}else if(GameManager.gMode==2){
					timeKeeper.gameTime=timeKeeper.gameTime+1;
				}
			}
			Instantiate(myPulseForce,transform.position,Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy (gameObject);
		}
	}
	


	
}
