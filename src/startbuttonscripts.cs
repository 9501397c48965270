/*
 * Routes the start button by a launch counter stored in PlayerPrefs, which reads 0 when unset. The
 * first two clicks raise it and open the tutorial. Later clicks open the pre-round screen and show
 * an interstitial when that component was found in Start.
 */
using UnityEngine;

public class startbuttonscripts : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(GameObject.Find("AdmobVNTISInterstitialObject")!=null){
			myAdmob = GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>();
		}
	}
	
	void OnClick () {
			launchcount = PlayerPrefs.GetInt("launchcount");
			if(launchcount == 0){
				launchcount++;
				PlayerPrefs.SetInt("launchcount",launchcount);
				SMGameEnvironment.Instance.SceneManager.LoadScreen("022_TutorialScene");
			}else if(launchcount == 1){
				launchcount++;
				PlayerPrefs.SetInt("launchcount",launchcount);
				SMGameEnvironment.Instance.SceneManager.LoadScreen("022_TutorialScene");
			}else{
				SMGameEnvironment.Instance.SceneManager.LoadScreen("021_BeforeRound1Scene");
				if(myAdmob != null )
				{
					myAdmob.showInterstitial();
				}

			}
	}

	public AdmobVNTIS_Interstitial myAdmob;
	int launchcount;
}
