/*
 * Plays a start countdown before the round. Start hides the four sprites and disables touch input,
 * then a once-a-second tick shows startsprite, then sprite3, sprite2 and sprite1 in turn. On the
 * fifth tick it hides them all, stops itself, sends startthetimer to the components on this
 * GameObject and re-enables touch.
 */
using UnityEngine;

public class StartScripts : MonoBehaviour {

	int step;
	public GameObject startsprite;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject sprite3;



	// Use this for initialization
	void Start () {
		step = 0;
				// The first tick comes at 0.5 s, so the sequence ends about 4.5 s after Start.
				InvokeRepeating ("countdownstep", 0.5f, 1);

		EasyTouch.SetEnabled(false);
		NGUITools.SetActive(startsprite, false);
		NGUITools.SetActive(sprite1, false);
		NGUITools.SetActive(sprite2, false);
		NGUITools.SetActive(sprite3, false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void countdownstep(){
		if (step == 0) {
			NGUITools.SetActive(startsprite, true);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, false);
			step++;
		} else if (step == 1) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, true);
			step++;
		} else if (step == 2) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, true);
			NGUITools.SetActive(sprite3, false);
			step++;
		} else if (step == 3) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, true);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, false);
			step++;
		} else if (step == 4) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, false);
			step++;
			CancelInvoke("countdownstep");
			SendMessage("startthetimer");
			EasyTouch.SetEnabled(true);
		}

	}

}
