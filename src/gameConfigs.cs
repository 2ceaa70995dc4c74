using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static string NoAdsDone = "NoAdsDone";
	public static gameConfigs mee;
	public static bool ForMobile = true;
	public static int LEVELCOMPLETE_page = 1;

	void Awake () {
		mee = this;
	}

	// Shows the page's interstitial unless No Ads was bought.
	public void runActions (int page, int action) {
		if(PlayerPrefs.GetString(NoAdsDone) != "true"){
			GoogleMobileAdsDemoScript.Inst.ShowInterstitial();
		}
	}
}
