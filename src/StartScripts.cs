using UnityEngine;

/// <summary>
/// Pre-round countdown: start image, then sprite3, sprite2, sprite1, then nothing, one step per
/// second.
/// </summary>
public class StartScripts : MonoBehaviour {

	int temp;
	public GameObject startsprite;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject sprite3;



	// Use this for initialization
	void Start () {
		temp = 0;
				// First step after 0.5 s, then one each second, five steps in all.
				InvokeRepeating ("tempfunction", 0.5f, 1);

		// Touch input stays off until the countdown ends, so no shot lands early.
		EasyTouch.SetEnabled(false);
		NGUITools.SetActive(startsprite, false);
		NGUITools.SetActive(sprite1, false);
		NGUITools.SetActive(sprite2, false);
		NGUITools.SetActive(sprite3, false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each step shows exactly one image and hides the rest.
	/// </summary>
	void tempfunction(){
		if (temp == 0) {
			NGUITools.SetActive(startsprite, true);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, false);
			temp++;
		} else if (temp == 1) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, true);
			temp++;
		} else if (temp == 2) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, true);
			NGUITools.SetActive(sprite3, false);
			temp++;
		} else if (temp == 3) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, true);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, false);
			temp++;
		} else if (temp == 4) {
			NGUITools.SetActive(startsprite, false);
			NGUITools.SetActive(sprite1, false);
			NGUITools.SetActive(sprite2, false);
			NGUITools.SetActive(sprite3, false);
			temp++;
			// The repeat stops here, so the timer is started only once.
			CancelInvoke("tempfunction");
			// Goes to components on this same object, such as the game manager.
			SendMessage("startthetimer");
			EasyTouch.SetEnabled(true);
		}

	}

}
