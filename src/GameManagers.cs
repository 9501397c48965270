/*
 * Runs the timed round for levels 1 to 20. Start picks the round length from the static level
 * number, resets the shared scores and caches the two labels. Once startthetimer is received, a
 * repeating one-second tick counts the time down. Meanwhile increasekills adds points to the
 * on-screen count and to GameScoreManager.round1score. When the clock reaches zero,
 * gameoverfunction clears the deer, stops the launchers and loads the complete or failed screen by
 * comparing kills with the level's target. Both the tick and increasekills write to labels that
 * Start caches, so they expect Start to have run first.
 */
using UnityEngine;

public class GameManagers : MonoBehaviour {

	public GameObject timelabelobject;
	public GameObject killslabelobject;
	UILabel timelabel;
	UILabel killslabel;
	/// <summary>
	/// Running score; it grows by the points each increasekills message carries and is compared
	/// with the level target at game over.
	/// </summary>
	public int kills;
	bool isgameover;
	/// <summary>
	/// Static, so it keeps its value across scene loads and component instances; this class only
	/// reads it, to choose the round length and the pass target.
	/// </summary>
	public static int LevelNumeber=1;


	/// <summary>
	/// Seconds left; Start overwrites this for levels 1 to 20, and any other level keeps it (60
	/// unless set in the Inspector).
	/// </summary>
	public int time=60;

	void OnEnable(){
	}

	// Use this for initialization
	void Start () {
		// Levels 1-10 get 20 seconds per level (level 4: 80); levels 11-20 get 200 plus 10 per
		// level above 10 (level 15: 250).
		if (LevelNumeber == 1) {
						time = 20;
				} else if (LevelNumeber == 2) {
						time = 40;
				} else if (LevelNumeber == 3) {
						time = 60;
				} else if (LevelNumeber == 4) {
						time = 80;
				} else if (LevelNumeber == 5) {
						time = 100;
				} else if (LevelNumeber == 6) {
						time = 120;
				} else if (LevelNumeber == 7) {
						time = 140;
				} else if (LevelNumeber == 8) {
						time = 160;
				} else if (LevelNumeber == 9) {
						time = 180;
				} else if (LevelNumeber == 10) {
						time = 200;
				} else if (LevelNumeber == 11) {
						time = 210;
				} else if (LevelNumeber == 12) {
						time = 220;
				} else if (LevelNumeber == 13) {
						time = 230;
				} else if (LevelNumeber == 14) {
						time = 240;
				}
						else if (LevelNumeber == 15) {
						time = 250;
				}
						else if (LevelNumeber == 16) {
						time = 260;
				}
						else if (LevelNumeber == 17) {
						time = 270;
				}
						else if (LevelNumeber == 18) {
						time = 280;
				}
						else if (LevelNumeber == 19) {
						time = 290;
				}
						else if (LevelNumeber == 20) {
						time = 300;
				}
		// The invoked tick runs on scaled time, so a time scale of zero left by an earlier scene
		// would freeze the countdown.
		Time.timeScale = 1;
		timelabel = timelabelobject.GetComponent<UILabel>();
		killslabel = killslabelobject.GetComponent<UILabel>();
		timelabel.text = time.ToString();
		isgameover = false;
		// Both shared scores start at zero for the new round; increasekills then keeps round1score
		// equal to kills.
		GameScoreManager.round1score=0;
		GameScoreManager.totalscore = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void startthetimer(){
		// First tick comes 0.5 seconds after the call, then one per second; a second call would
		// add another repeating tick that also counts down.
		InvokeRepeating("decreasetime",0.5f,1);
	}

	/// <summary>
	/// Reached by message; each deer sends 100, so kills moves in steps of 100, and three deer give
	/// 300.
	/// </summary>
	void increasekills(int points){
		kills = kills + points;
		killslabel.text= kills.ToString();
		GameScoreManager.round1score=kills;
	}

	void decreasetime(){
		time--;
		timelabel.text = time.ToString();
		// Fires on the tick that takes time to zero, so a 20-second round ends on the twentieth
		// tick; the game-over work runs before the repeating tick is cancelled.
		if(time <=0){
			gameoverfunction();
			CancelInvoke("decreasetime");
		}
	}

	void gameoverfunction(){
				// Removes every object tagged deer still in the scene before any screen load is
				// requested.
				GameObject [] deers = GameObject.FindGameObjectsWithTag("deer");
				foreach(GameObject deer in deers){
					Destroy(deer);
				}
				isgameover = true;
				// The launcher object is looked up by name; SendMessage reaches any component on
				// it that has stopdeerlaunch.
				GameObject.Find ("DeerLaunchers").SendMessage("stopdeerlaunch");
				// The transition is set before LoadScreen so that the load uses the fade.
				SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
		// Each level has a kill target: kills below it load the failed screen, and kills equal to
		// or above it load the complete screen. Level 3 needs 1000, so 900 fails and 1000 passes.
		// A level number outside 1-20 matches no branch, and no screen is loaded.
		if (LevelNumeber==1) {
			if(kills<300){
				SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
			}else{
			SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
			}
		} else if (LevelNumeber==2) {
			if(kills<500){
				SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
			}else{
				SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
			}
		}
			else if (LevelNumeber==3) {
				if(kills<1000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==4) {
				if(kills<1300){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==5) {
				if(kills<1600){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==6) {
				if(kills<2000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==7) {
				if(kills<2400){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==8) {
				if(kills<2700){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==9) {
				if(kills<3500){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==10) {
				if(kills<5000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==11) {
				if(kills<7000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==12) {
				if(kills<8000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}else if (LevelNumeber==13) {
				if(kills<9000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==14) {
				if(kills<10000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==15) {
				if(kills<12000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==16) {
				if(kills<15000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==17) {
				if(kills<17000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==18) {
				if(kills<20000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==19) {
				if(kills<25000){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
			else if (LevelNumeber==20) {
				if(kills<27500){
					SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");
				}else{
					SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
				}
			}
	}

}
