using UnityEngine;

/// <summary>
/// Shares the total label on Twitter on click.
/// </summary>
public class TwitterButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Opens the Twitter share page with the label's text.
	/// </summary>
	void OnClick() {
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(Totallabel.GetComponent<UILabel>().text));
	}
	
	
	
	public GameObject Totallabel;
}
