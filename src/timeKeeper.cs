/*
 * Runs the round clock. Start requests ads and sets gameTime to 120 for modes 1 and 2, and Update
 * counts it down and shows it rounded to whole seconds. At 0.8 or below, the score is saved under
 * the mode's last-score key and, if higher, its high-score key, with a flag set for a new high
 * score; the score then resets and gameOver loads. redCollide adds seconds to this shared static
 * time.
 */
using UnityEngine;

public class timeKeeper : MonoBehaviour {

	public static float gameTime;
	public GameManager myManager;
	private bool showAds;
	void Start () {
		showAds=true;
		AskForAds showMeAds=	GameObject.Find("AskForAdsOnTimeOver").GetComponent<AskForAds>();
		showMeAds.callAds();
		if(GameManager.gMode==1){
			gameTime=120;
		}else if(GameManager.gMode==2){
			gameTime=120;
		}
		GetComponent<TextMesh> ().text= gameTime.ToString("F0");
	}

	void Update () {
		gameTime-=Time.deltaTime;
		// Because "F0" rounds, the last value shown before the round ends is 1, not 0.
		if(gameTime<=0.8f){
			if(GameManager.gMode==1){
				if (GameManager.score>PlayerPrefs.GetInt("highscore")){
					PlayerPrefs.SetInt("highscore",GameManager.score);
					PlayerPrefs.SetInt("lastscore",GameManager.score);
					GameManager.hardHighScore=true;
				}else{
					PlayerPrefs.SetInt("lastscore",GameManager.score);
				}
			}
			if(GameManager.gMode==2){
				if (GameManager.score>PlayerPrefs.GetInt("EasyHS")){
					PlayerPrefs.SetInt("EasyHS",GameManager.score);
					PlayerPrefs.SetInt("EasyLast",GameManager.score);
					GameManager.easyHighScore=true;
				}else{
					PlayerPrefs.SetInt("EasyLast",GameManager.score);
				}
			}
			// The score is static, so it is cleared here so that the next round starts from zero.
			GameManager.score=0;
			Application.LoadLevel("gameOver");
				TapjoySample myAds=GameObject.Find("TapjoyPlugin").GetComponent<TapjoySample>();
				myAds.showGameOverAds();
			}
		GetComponent<TextMesh> ().text= gameTime.ToString("F0");
	}
}
