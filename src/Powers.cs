using UnityEngine;

/// <summary>
/// A power-up ball. pMode 1 lets a pulse pop every ball, 2 black balls too, 0 none.
/// </summary>
public class Powers : MonoBehaviour {
	public static int pMode;
	public int myPower;
	public float powerTime;
	private float timeLeft;
	private bool powerOn;

	public void enterPowerMode(){
		pMode=myPower;
		renderer.enabled=false;
		timeLeft=powerTime;
		powerOn=true;
	}

	void Update(){
		if(powerOn){
			timeLeft-=Time.deltaTime;
			if(timeLeft<=0){
				pMode=0;
				Destroy(gameObject);
			}
		}
	}
}
