using UnityEngine;

public class nextbuttontutorialscreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// After the tutorial, goes on to the before-round-one screen.
	/// </summary>
	void OnClick() {
		
		SMGameEnvironment.Instance.SceneManager.LoadScreen("021_BeforeRound1Scene");

		
		
	}
}
