using UnityEngine;

/// <summary>
/// The music on "sound". "music" 0 (or missing) means on.
/// </summary>
public class playAudioFx : MonoBehaviour {

	void Start(){
		if(PlayerPrefs.GetInt("music") == 0){
			startAudio();
		}
	}

	public void startAudio(){
		GetComponent<AudioSource>().Play();
	}

	public void stopAudio(){
		GetComponent<AudioSource>().Stop();
	}
}
