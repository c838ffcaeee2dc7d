/*
 * Logs "Started" once when the component starts, and does nothing else.
 */
using UnityEngine;

public class testAudio : MonoBehaviour {

void Start () {
		Debug.Log("Started");
	}

}
