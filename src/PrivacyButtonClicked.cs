using UnityEngine;

public class PrivacyButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		/// <summary>
		/// Opens the privacy policy in the system browser.
		/// </summary>
		void OnClick() {
			Application.OpenURL("http://norrolix.example/phoneapps/privacy.pdf");
			
		}
}
