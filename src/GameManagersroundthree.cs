/*
 * Runs a fixed-length round. Start resets round3score and caches the labels; the startthetimer
 * message then begins a one-second countdown from time, and increasekills mirrors kills into
 * GameScoreManager.round3score. At zero the deer are destroyed, the launchers are stopped and the
 * round-three complete screen loads with a fade, whatever the score.
 */
using UnityEngine;

public class GameManagersroundthree : MonoBehaviour {
	
	public GameObject timelabelobject;
	public GameObject killslabelobject;
	UILabel timelabel;
	UILabel killslabel;
	public int kills;
	bool isgameover;
	/// <summary>
	/// Round length in seconds; it is not derived from a level number.
	/// </summary>
	public int time=60;


	void OnEnable(){
	}
	
	// Use this for initialization
	void Start () {
		GameScoreManager.round3score = 0;
		Time.timeScale = 1;
		timelabel = timelabelobject.GetComponent<UILabel>();
		killslabel = killslabelobject.GetComponent<UILabel>();
		timelabel.text = time.ToString();
		isgameover = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void startthetimer(){
		InvokeRepeating("decreasetime",0.5f,1);
	}
	
	void increasekills(int points){
		kills = kills + points;
		killslabel.text= kills.ToString();
		GameScoreManager.round3score = kills;
	}
	
	void decreasetime(){
		time--;
		timelabel.text = time.ToString();
		if(time <=0){
			gameoverfunction();
			CancelInvoke("decreasetime");
		}
	}
	
	void gameoverfunction(){
		GameObject [] deers = GameObject.FindGameObjectsWithTag("deer");
		foreach(GameObject deer in deers){
			Destroy(deer);
		}
		isgameover = true;
		GameObject.Find ("DeerLaunchers").SendMessage("stopdeerlaunch");
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
		SMGameEnvironment.Instance.SceneManager.LoadScreen("11_Round3CompleteScene");
	}
	
}
