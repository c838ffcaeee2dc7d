/*
 * Launches myTransform toward a touch or click. The world-space gap on y and z between the pointer
 * and the object becomes its velocity, scaled by 2.5 for touch and by 2 for the mouse, with x
 * velocity always zero.
 */
using UnityEngine;

public class swipeC: MonoBehaviour {
	public float upM;
	public float forM;
	public Collider myCollider;
	public Transform myTransform;
	private float startPos;
	private float endPos;
	private float yStartPos;
	private float yEndPos;

	void Update () {
		if(Input.touchCount>0){

			float startPos;
			Touch touchBegan = Input.GetTouch(0);
			if (touchBegan.phase == TouchPhase.Began) {
				// For example, a z gap of 6 and a y gap of 2 give a velocity of (0, 5, 15).
				startPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).z-myTransform.position.z;
				float yStartPos=Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y-myTransform.position.y;
				myTransform.rigidbody.velocity=new Vector3(0,yStartPos*2.5f,startPos*2.5f);
			}
		}


	}
	void OnMouseDown(){
			float startPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).z-myTransform.position.z;
			float  yStartPos=Camera.main.ScreenToWorldPoint(Input.mousePosition).y-myTransform.position.y;
			myTransform.rigidbody.velocity=new Vector3(0,yStartPos*2f,startPos*2f);
	}
}
