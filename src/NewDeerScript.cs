using UnityEngine;

/// <summary>
/// Reports a deer's death once to the game manager.
/// </summary>
public class NewDeerScript : MonoBehaviour {



	AdvancedAiNpcPassive aiobject;
	bool isdead;

	// Use this for initialization
	void Start () {
		aiobject = this.gameObject.GetComponent<AdvancedAiNpcPassive>();
		isdead = false;
	}
	
	// Update is called once per frame
	void Update () {

		// The flag stops the kill from being counted again on later frames while health stays at
		// or below zero.
		if(aiobject.generalParameters.botHealth <=0 && !isdead){
			isdead = true;
			increasekill();
		}
	}

	void increasekill(){
		// Needs an object named "Game Managers"; each death sends 100 points.
		GameObject.Find("Game Managers").SendMessage("increasekills",100);
	}

}
