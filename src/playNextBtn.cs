/*
 * When a first touch begins over myBtn, finds the howToPlay object and calls turnOffScore.backBtn,
 * which shifts its texture offset by 0.2.
 */
using UnityEngine;

public class playNextBtn : MonoBehaviour {

	public Collider myBtn;

	void Update(){
		if(Input.touchCount>0){
			Ray myTouch=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit myClicker;
			if(myBtn.Raycast(myTouch,out myClicker,1000)){
				if(Input.GetTouch(0).phase==TouchPhase.Began){
					turnOffScore myHowTo=GameObject.Find("howToPlay").GetComponent<turnOffScore>();
					myHowTo.backBtn();
				}
			}

		}
	}
}
