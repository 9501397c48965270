using UnityEngine;

/// <summary>
/// Opens the developer's store page.
/// </summary>
public class googlegameplaybuttonclicked : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick() {

			Application.OpenURL("https://play.google.com/store/apps/developer?id=CYRENO+GAME+STUDIO");

		
	}
}
