/*
 * When a black ball enters this shield piece's trigger, the ball is destroyed for 750 points, with
 * a sound if "fx" is 0.
 */
using UnityEngine;

public class shieldChilds : MonoBehaviour {

void OnTriggerEnter(Collider collider) {
		if(collider.gameObject.tag == "blackBall")
		{
			if(PlayerPrefs.GetInt("fx") == 0 ){
				playBallCollideS myBallAudio=GameObject.Find("ballCollideSound").GetComponent<playBallCollideS>();
				myBallAudio.playBallS();
			}
			GameManager.score+=750;
			Destroy(collider.gameObject);
		}
	}

}
