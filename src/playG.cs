/*
 * Switches the menu from its score view to its play view when its collider is tapped or clicked.
 * Both handlers hide the score texts and the easy/hard bar, then move the easy and hard buttons,
 * the audio and sound labels, and the two toggles to fixed positions. The touch path also asks the
 * ads component to fetch ads; the mouse path makes the same layout change without the ads call.
 * quitApp.backBtn brings the score view back with its own set of positions.
 */
using UnityEngine;

public class playG : MonoBehaviour {
	public Transform topText;
	public Transform lastText;
	public Transform easyText;
	public Transform hardText;
	public Transform scoreText;
	public Transform easyTopScore;
	public Transform easyLastScore;
	public Transform hardTopScore;
	public Transform hardLastScore;
	public Transform easyHardBar;
	public Transform easyB;
	public Transform hardB;
	public Transform audioText;
	public Transform soundsText;
	public Transform audioOnOffBtn;
	public Transform soundOnOffBtn;

	public Collider myCollider;

	/// <summary>
	/// Only the first touch is read, and its ray is tested against this object's own collider up to
	/// 1000 units, so a tap anywhere else does nothing.
	/// </summary>
	void Update(){
		if(Input.touchCount>0){
			Ray myTouch=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit myClicker;
			if(myCollider.Raycast(myTouch,out myClicker,1000)){
				// The layout changes on Ended, once the finger lifts while it is over the
				// collider, not when it first lands.
				if(Input.GetTouch(0).phase==TouchPhase.Ended){
					easyHardBar.gameObject.renderer.enabled=false;
					easyText.gameObject.renderer.enabled=false;
					hardText.gameObject.renderer.enabled=false;
					scoreText.gameObject.renderer.enabled=false;
					easyLastScore.gameObject.renderer.enabled=false;
					easyTopScore.gameObject.renderer.enabled=false;
					hardTopScore.gameObject.renderer.enabled=false;
					hardLastScore.gameObject.renderer.enabled=false;
					topText.gameObject.renderer.enabled=false;
					lastText.gameObject.renderer.enabled=false;

					easyB.transform.position=new Vector3(6.908555f,57.18448f,33.26357f);
					hardB.transform.position=new Vector3(6.908555f,33.87991f,67.40749f);

					audioText.transform.position=new Vector3(0.08397809f,9.10318f,123.3533f);
					soundsText.transform.position=new Vector3(0.08397809f,-4.367683f,123.3533f);


					audioOnOffBtn.transform.position=new Vector3(16.59892f,32.0526f,121.2696f);
					soundOnOffBtn.transform.position=new Vector3(16.59892f,32.0526f,139.1648f);

					// The object is looked up by name on every tap, so an object named
					// TapjoyPlugin must be present in the scene.
					TapjoySample myAds=GameObject.Find("TapjoyPlugin").GetComponent<TapjoySample>();
					myAds.getAds();
				}
			}

		}
	}

	/// <summary>
	/// Makes the same layout change as the touch path but does not fetch ads.
	/// </summary>
	void OnMouseDown(){
			easyHardBar.gameObject.renderer.enabled=false;
			easyText.gameObject.renderer.enabled=false;
			hardText.gameObject.renderer.enabled=false;
			scoreText.gameObject.renderer.enabled=false;
			easyLastScore.gameObject.renderer.enabled=false;
			easyTopScore.gameObject.renderer.enabled=false;
			hardTopScore.gameObject.renderer.enabled=false;
			hardLastScore.gameObject.renderer.enabled=false;
			topText.gameObject.renderer.enabled=false;
			lastText.gameObject.renderer.enabled=false;

			easyB.transform.position=new Vector3(6.908555f,57.18448f,33.26357f);
			hardB.transform.position=new Vector3(6.908555f,33.87991f,67.40749f);

			audioText.transform.position=new Vector3(0.08397809f,9.10318f,123.3533f);
			soundsText.transform.position=new Vector3(0.08397809f,-4.367683f,123.3533f);


			audioOnOffBtn.transform.position=new Vector3(16.59892f,32.0526f,121.2696f);
			soundOnOffBtn.transform.position=new Vector3(16.59892f,32.0526f,139.1648f);
	}
}
