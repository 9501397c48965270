/*
 * Keeps the two music buttons in step with the global listener volume. Start finds them by name,
 * hides both, then shows the one matching the current state. The mutechange message flips the
 * volume: zero becomes 1, and any other value becomes 0.
 */
using UnityEngine;

public class MuteManagerC : MonoBehaviour {


	public GameObject muteonobject;
	public GameObject muteoffobject;

	// Use this for initialization
	void Start () {
		muteonobject = GameObject.Find ("Music Off Button");
		muteoffobject = GameObject.Find ("Music On Button");
		NGUITools.SetActive(muteonobject, false);
		NGUITools.SetActive(muteoffobject, false);

		changethings ();
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void changethings(){
		if (AudioListener.volume == 0) {
						//mute is on
			NGUITools.SetActive(muteonobject, true);
			NGUITools.SetActive(muteoffobject, false);
				} else {
						//mute is off
			NGUITools.SetActive(muteoffobject, true);
			NGUITools.SetActive(muteonobject, false);
				}
	}

	void mutechange(){
		if (AudioListener.volume == 0) {
			AudioListener.volume = 1;
			changethings();
		}else{
			AudioListener.volume = 0;
			changethings();
		}
	}
}
