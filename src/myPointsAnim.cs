using UnityEngine;

public class myPointsAnim : MonoBehaviour {
	public Transform myPoints;

	/// <summary>
	/// The points prefab (pointsRotate and a Rigidbody) spawns here.
	/// </summary>
	public void createNewPointsAnin(){
		Instantiate(myPoints,transform.position,Quaternion.identity);
	}
}
