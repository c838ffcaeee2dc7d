/*
 * Each public method plays one clip once through the object's AudioSource. Program.Add fills each
 * clip field with a blank clip named after the field, and that name is what gets printed.
 */
using UnityEngine;

/// <summary>
/// The effects on "ballCollideSound". The callers check "fx" first.
/// </summary>
public class playBallCollideS : MonoBehaviour {
	public AudioClip ballS;
	public AudioClip magicBallS;
	public AudioClip coins;
	public AudioClip powerUp;
	public AudioClip bomb;

	public void playBallS(){ playOnce(ballS); }
	public void playMagicBallS(){ playOnce(magicBallS); }
	public void playCoins(){ playOnce(coins); }
	public void playPowerUp(){ playOnce(powerUp); }
	public void playBomb(){ playOnce(bomb); }

	void playOnce(AudioClip clip){
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
