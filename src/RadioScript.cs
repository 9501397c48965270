using UnityEngine;

/// <summary>
/// Sits on "RadioObject": plays and stops its AudioSource for RadioManagerC.
/// </summary>
public class RadioScript : MonoBehaviour {

	void startradio(){
		GetComponent<AudioSource>().Play();
	}

	void stopradio(){
		GetComponent<AudioSource>().Stop();
	}
}
