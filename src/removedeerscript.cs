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
	/// A deer that reaches the end of its path is removed.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "endoftheway"){
			Destroy(gameObject);
		}
	}
}
