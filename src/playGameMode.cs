/*
 * Starts a game from a menu button. gMode is set on each button and copied into GameManager.gMode,
 * then picks the scene: 1 loads "test1" and 2 loads "test2". Any other value does nothing. The
 * touch path fires on Began, as soon as the finger lands on myCollider.
 */
using UnityEngine;

public class playGameMode : MonoBehaviour {
	public int gMode;
	public Collider myCollider;

	void Update(){
		if(Input.touchCount>0){
			Ray myTouch=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit myClicker;
			if(myCollider.Raycast(myTouch,out myClicker,1000)){
				if(Input.GetTouch(0).phase==TouchPhase.Began){
					if(gMode==1){
						GameManager.gMode=1;
						Application.LoadLevel("test1");
					}else if(gMode==2){
						GameManager.gMode=2;
						Application.LoadLevel("test2");
					}
				}
			}

		}
	}

	void OnMouseDown(){
		if(gMode==1){
			GameManager.gMode=1;
			Application.LoadLevel("test1");
		}else if(gMode==2){
			GameManager.gMode=2;
			Application.LoadLevel("test2");
		}
	}
}
