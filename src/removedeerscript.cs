using UnityEngine;

/// <summary>
/// Watches for deer reaching the end trigger.
/// </summary>
public class removedeerscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The end-of-path check currently does nothing.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "endoftheway"){
		}
	}
}
