/*
 * When the player collides with this star, it adds 100 coins to the "coins" preference, destroys
 * itself and refreshes the coins display. A sound plays only when "fx" is 0.
 */
using UnityEngine;

public class shootingStar : MonoBehaviour {

	void OnCollisionEnter(Collision collider) {
		if(collider.gameObject.tag == "Player"){
			if(PlayerPrefs.GetInt("fx") == 0 ){
				playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
				myBallAudio.playCoins();
			}
			int myCoins=PlayerPrefs.GetInt("coins");
			PlayerPrefs.SetInt("coins",myCoins+100);
			// Destroy is deferred to the end of the frame, so the display refresh below still
			// runs.
			Destroy(gameObject);
			ShootingCoins myCT=GameObject.Find("coinsTotal").GetComponent<ShootingCoins>();
			myCT.updateCoinsTotal();
		}
	}
}
