using UnityEngine;

public class BombExplode : MonoBehaviour {
	public Transform myExplosion;

	/// <summary>
	/// The explosion (a prefab carrying pulseForce) spawns at the ball, and the ball goes.
	/// </summary>
	public void makeBomb(){
		Instantiate(myExplosion,transform.position,Quaternion.identity);
		Destroy(gameObject);
	}
}
