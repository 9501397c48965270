using UnityEngine;

/// <summary>
/// Empty player behaviour, with no logic yet.
/// </summary>
public class PlayerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
