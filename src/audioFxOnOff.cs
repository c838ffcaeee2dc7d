/*
 * Shows and toggles a music or effects setting kept in PlayerPrefs, using a touchable button whose
 * texture offset shows the stored value. Start sets the offset from the key chosen by myObj.
 * Update raycasts the first touch against myAudioBtn and, when that touch begins, calls
 * switchOnOff with setOnOff. That call flips the key between 0 and 1, moves the texture, and for
 * music also stops or starts the player on the "sound" object.
 */
using UnityEngine;

public class audioFxOnOff : MonoBehaviour {
	/// <summary>
	/// 1 flips "music" and 2 flips "fx"; any other value does nothing.
	/// </summary>
	public int setOnOff;
	public int myObj;
	
	public Collider myAudioBtn;
	
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, giving offset 0.5; values other than 0 or 1 leave the texture
		// untouched.
		switch (myObj) {
			case 1:
				if (PlayerPrefs.GetInt("music") == 0) {
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.0f));
				} else if (PlayerPrefs.GetInt("music") == 1) {
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.0f));
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt("fx") == 0) {
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.0f));
				} else if (PlayerPrefs.GetInt("fx") == 1) {
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.0f));
				}
				break;
		}
	}
	
	void switchOnOff (int onoff) {
		switch (onoff) {
			case 1:
				if (PlayerPrefs.GetInt("music") == 0) {
					Debug.Log("Music is On. Turning Off");
					PlayerPrefs.SetInt("music", 1);
					
					// Needs a scene object named "sound" carrying playAudioFx.
					playAudioFx myMusic = GameObject.Find("sound").GetComponent<playAudioFx>();
					myMusic.stopAudio();
					
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.0f));
				} else if (PlayerPrefs.GetInt("music") == 1) {
					Debug.Log("Music is Off. Turning On");
					PlayerPrefs.SetInt("music", 0);
					
					playAudioFx myMusic = GameObject.Find("sound").GetComponent<playAudioFx>();
					myMusic.startAudio();
					
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.0f));
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt("fx") == 0) {
					Debug.Log("Fx is On. Turning Off");
					PlayerPrefs.SetInt("fx", 1);
					
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.0f));
				} else if (PlayerPrefs.GetInt("fx") == 1) {
					Debug.Log("Fx is Off. Turning On");
					PlayerPrefs.SetInt("fx", 0);
					renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.0f));
				}
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
			RaycastHit hit;
			
			if (myAudioBtn.Raycast(ray, out hit, 1000.0f)) {
				// Acting only on Began makes a held finger toggle once, not every frame.
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					switchOnOff(setOnOff);
				}
			}
			
		}
	}
}
