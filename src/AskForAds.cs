using UnityEngine;

public class AskForAds : MonoBehaviour {

	/// <summary>
	/// This needs an object named "TapjoyPlugin" carrying TapjoySample.
	/// </summary>
	public void callAds(){
		TapjoySample myAds=GameObject.Find("TapjoyPlugin").GetComponent<TapjoySample>();
		myAds.getAds();
	}
}
