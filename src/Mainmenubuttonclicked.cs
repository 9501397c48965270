using UnityEngine;

public class Mainmenubuttonclicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Resets the time scale, so the menu runs even if the game was left paused.
	/// </summary>
	void OnClick(){
		SMGameEnvironment.Instance.SceneManager.LoadScreen("01_MainMenuScene");
				Time.timeScale = 1;
		
	}
}
