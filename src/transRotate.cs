/*
 * At start, applies a single rotation of rX, rY and rZ degrees.
 */
using UnityEngine;

public class transRotate : MonoBehaviour {

	public float rX;
	public float rY;
	public float rZ;

	void Start () {
		transform.Rotate(rX, rY,rZ);
	}

}
