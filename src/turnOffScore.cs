/*
 * Slides a how-to-play texture sideways. backBtn adds 0.2 to the stored horizontal offset and
 * nextBTn subtracts 0.2, and each applies the new offset to the main texture. Offsets build up
 * with no bounds.
 */
using UnityEngine;

public class turnOffScore : MonoBehaviour {

	private float textPosX;
	public void backBtn(){
		Debug.Log("Clicke back btn");
		renderer.material.SetTextureOffset ("_MainTex", new Vector2 (textPosX+=0.2f,0));
	}
	public void nextBTn(){
		Debug.Log("Clicke next btn");
		renderer.material.SetTextureOffset ("_MainTex", new Vector2 (textPosX-=0.2f,0));
	}
}
