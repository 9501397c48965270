using UnityEngine;

/// <summary>
/// Sits on "DeerLaunchers": launches one deer every few seconds until stopdeerlaunch.
/// </summary>
public class DeerLauncherScript : MonoBehaviour {

	public GameObject deerprefab;
	public float launchinterval = 3;

	// Use this for initialization
	void Start () {
		InvokeRepeating("launchdeer", 0, launchinterval);
	}

	void launchdeer(){
		Instantiate(deerprefab);
	}

	/// <summary>
	/// Sent by each round's game over.
	/// </summary>
	void stopdeerlaunch(){
		CancelInvoke("launchdeer");
	}
}
