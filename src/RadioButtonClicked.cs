using UnityEngine;

/// <summary>
/// Despite the name, this button opens a store page.
/// </summary>
public class RadioButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		void OnClick() {
		// Opens the game's store listing.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.jv.deer.hunter.sniper.snow.season.free");
			
		}
}
