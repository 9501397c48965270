using UnityEngine;

public class RestartButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Reloads the hunt scene directly, without the scene manager transition.
	/// </summary>
	void OnClick(){
		Application.LoadLevel("newhuntscene");
	}
}
