/*
 * When a button passes the name "MediationAd", this component asks GoogleMobileAdsDemoScript's
 * static instance to show a rewarded video.
 */
using UnityEngine;
using UnityEngine.UI;

public class MediationAd : MonoBehaviour {
    void Start() {

    }
    void RequestMEdiationAd() {
        
    }
    void Update() {

    }
    public void ButtonActions(string ClickedBtn) {
        // The match is exact and case-sensitive; any other name does nothing.
        if (ClickedBtn == "MediationAd") {
            Debug.Log("ShowAd");
            GoogleMobileAdsDemoScript.Inst.ShowRewardBasedVideo();
        }
    }
}
