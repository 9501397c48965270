using UnityEngine;

/// <summary>
/// Reads the total label on click.
/// </summary>
public class TwitterButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The label text is only read into a local; nothing else happens.
	/// </summary>
	void OnClick() {
		string temp = Totallabel.GetComponent<UILabel>().text;
	}
	
	
	
	public GameObject Totallabel;
}
