// Stand-in for the ad plug-in's TapjoySample component (no ad network here): it prints what it
// would request and show.
using UnityEngine;

public class TapjoySample : MonoBehaviour {
	public void getAds() {
		Debug.Log("TapjoySample: ads requested");
	}

	public void showGameOverAds() {
		Debug.Log("TapjoySample: game-over ad shown");
	}
}
