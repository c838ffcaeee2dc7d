using UnityEngine;

public class pointsRotate : MonoBehaviour {

	/// <summary>
	/// Turns the object -90 degrees about Y, then sends it upward at 15 units per second through
	/// its Rigidbody.
	/// </summary>
	void Start () {
				gameObject.transform.Rotate(0, -90,0);
				transform.rigidbody.velocity=new Vector3(0,15,0);
	}

}
