/*
 * When the player separates from a time ball, the ball is destroyed and grants 750 points plus 25
 * coins, saved under "coins". The coins display is then refreshed, and a sound plays if "fx" is 0.
 */
using UnityEngine;

public class timeBall : MonoBehaviour {

void OnCollisionExit(Collision collision) {
		if (collision.gameObject.tag=="Player"){
			Destroy(gameObject);
			if(PlayerPrefs.GetInt("fx") == 0 ){
				playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
				myBallAudio.playMagicBallS();
			}	
			GameManager.score+=750;
			int myCoins=PlayerPrefs.GetInt("coins");
			PlayerPrefs.SetInt("coins",myCoins+25);
			ShootingCoins myCT=GameObject.Find("coinsTotal").GetComponent<ShootingCoins>();
			myCT.updateCoinsTotal();
		}
	}
}
