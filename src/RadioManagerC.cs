/*
 * Tracks a radio on/off flag that starts off each time the scene loads and mirrors it in two
 * buttons found by name. changethings shows the button for the current state and sends startradio
 * or stopradio to the object named RadioObject, so Start already sends stopradio once. The
 * radiochange message flips the flag and repeats that.
 */
using UnityEngine;

public class RadioManagerC : MonoBehaviour {


	public GameObject radioonobject;
	public GameObject radiooffobject;
	
	private bool isradioon ;

	// Use this for initialization
	void Start () {

		radioonobject = GameObject.Find ("Radio Off Button");
		radiooffobject = GameObject.Find ("Radio On Button");
		NGUITools.SetActive(radioonobject, false);
		NGUITools.SetActive(radiooffobject, false);
		isradioon = false;
		changethings ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void changethings(){
		if (isradioon) {
			NGUITools.SetActive(radioonobject, true);
			NGUITools.SetActive(radiooffobject, false);
			GameObject.Find("RadioObject").SendMessage("startradio");
		} else {
			NGUITools.SetActive(radiooffobject, true);
			NGUITools.SetActive(radioonobject, false);
			GameObject.Find("RadioObject").SendMessage("stopradio");
		}
	}
	
	void radiochange(){
		if (isradioon) {
			isradioon = false;
			changethings();
		}else{
			isradioon =true;
			changethings();
		}
	}
}
