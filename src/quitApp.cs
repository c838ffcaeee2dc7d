/*
 * Restores the menu's score view when Escape or the down arrow is held. backBtn re-enables the
 * score, coin and easy/hard bar renderers, moves the easy and hard buttons back, and sends the
 * how-to-play plane and its back and next buttons to fixed positions. It also places the audio and
 * sound labels and toggles; the toggle positions differ from those playG sets.
 */
using UnityEngine;

public class quitApp : MonoBehaviour {
	public Transform topText;
	public Transform lastText;
	public Transform myCoinsT;
	public Transform easyText;
	public Transform hardText;
	public Transform scoreText;
	public Transform easyHardBar;
	public Transform easyTopScore;
	public Transform easyLastScore;
	public Transform hardTopScore;
	public Transform hardLastScore;
	public Transform easyB;
	public Transform hardB;
	public Transform audioText;
	public Transform soundsText;
	public Transform audioOnOffBtn;
	public Transform soundOnOffBtn;
	public Transform myBackBtn;
	public Transform myNextBtn;
	public Transform myHowToPlane;

	void Update () {
		// GetKey is true on every frame the key is held, so backBtn runs repeatedly. It only
		// assigns fixed values, so the repeats change nothing further. On Android the back key
		// reports as Escape.
		if(Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.DownArrow)){
			backBtn();
		}
	}


	public void backBtn(){
			easyText.gameObject.renderer.enabled=true;
			hardText.gameObject.renderer.enabled=true;
			scoreText.gameObject.renderer.enabled=true;
			easyHardBar.gameObject.renderer.enabled=true;
			easyLastScore.gameObject.renderer.enabled=true;
			easyTopScore.gameObject.renderer.enabled=true;
			hardTopScore.gameObject.renderer.enabled=true;
			hardLastScore.gameObject.renderer.enabled=true;
			topText.gameObject.renderer.enabled=true;
			lastText.gameObject.renderer.enabled=true;
			myCoinsT.gameObject.renderer.enabled=true;
			easyB.transform.position=new Vector3(6.908555f,32.94236f,144.126f);
			hardB.transform.position=new Vector3(6.908555f,16.78971f,144.126f);
			
			myBackBtn.transform.position=new Vector3(23.26842f,-38.58776f,-52.28191f);
			myNextBtn.transform.position=new Vector3(23.2684f,-38.58776f,86.00246f);
			myHowToPlane.transform.position=new Vector3(21.52439f,-52.82187f,21.06524f);

			audioText.transform.position=new Vector3(0.08397809f,9.10318f,123.3533f);
			soundsText.transform.position=new Vector3(0.08397809f,-4.367683f,123.3533f);

			
			audioOnOffBtn.transform.position=new Vector3(16.59892f,51.48201f,130.6245f);
			soundOnOffBtn.transform.position=new Vector3(16.59892f,52.92122f,148.5197f);
	}	
}
