/*
 * Ends a round by ammunition rather than by clock. Game over is scheduled two seconds after the
 * fifth shoot-button press, or after checkscene sees the current weapon's ammo at zero. isammonull
 * makes sure only the first of these triggers schedules it. increasekills keeps round2score equal
 * to kills, and game over clears the deer, stops the launchers and loads the round-two complete
 * screen.
 */
using UnityEngine;

public class GameManagersroundtwo : MonoBehaviour {

	public GameObject killslabelobject;
	UILabel timelabel;
	UILabel killslabel;
	public int kills;
	bool isgameover;
	bool isammonull;


	vp_FPPlayerEventHandler m_Player;
	int ammo;
	

	/// <summary>
	/// The countdown from 99999 updates no label; at one tick per second it takes about 27.7 hours
	/// to reach zero.
	/// </summary>
	public int time=99999;

	// Use this for initialization
	void Start () {
		GameScoreManager.round2score = 0;
		isammonull = false;
		Time.timeScale = 1;
		killslabel = killslabelobject.GetComponent<UILabel>();
		isgameover = false;
		m_Player = GameObject.Find("AdvancedDemoPlayer").transform.GetComponent<vp_FPPlayerEventHandler>();
	}

	// Update is called once per frame
	void Update () {
	}

	void checkscene(){
		if(m_Player.CurrentWeaponAmmoCount.Get()<=0 && !isammonull){
			isammonull = true;
			Invoke("gameoverfunction",2f);
		}

	}



	void startthetimer(){
		InvokeRepeating("decreasetime",0.5f,1);
	}
	
	void increasekills(int points){
		kills = kills + points;
		killslabel.text= kills.ToString();
		GameScoreManager.round2score = kills;
	}
	
	void decreasetime(){
		time--;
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
		SMGameEnvironment.Instance.SceneManager.LoadScreen("08_Round2CompleteScene");
	}

	/// <summary>
	/// Counts shoot-button presses; at the fifth press, game over is scheduled once, two seconds later.
	/// </summary>
	void shootbuttondown(string buttonName){
		ammo++;
		if(ammo>=5 && !isammonull){
			isammonull = true;
			Invoke("gameoverfunction",2f);
		}
	}
	
}
