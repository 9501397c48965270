// Stand-in for the AdMob interstitial ad service, which is not rebuilt: it shows nothing and logs
// that an interstitial was asked for.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial()
	{
		Debug.Log("AdMob: interstitial asked for");
	}
}
