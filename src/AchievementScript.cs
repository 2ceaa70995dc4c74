/*
 * Drives an achievements and shop page: each frame it marks achievement icons as earned from
 * values saved in PlayerPrefs, shows cached store prices, and sends purchase clicks to Google
 * in-app billing. A static counter, AlertCount, is raised once a second by InvokeRepeating and
 * checked in Update, and at 50 it lights the alert icon and stops counting. ButtonActions is the
 * single entry point for the UI buttons, chosen by a string, and opening or closing the page
 * resets the counter.
 */
using UnityEngine;
using UnityEngine.UI;
public class AchievementScript : MonoBehaviour {


	public Sprite Achieved;
	public Sprite Pending;
	
	public GameObject Ach1, Ach2, Ach3, Ach4, Ach5, Ach6, Ach7, Ach8, Ach9, Ach10;
	public GameObject Ach11;
	public GameObject NoAdsBuy;
	public GameObject UnLockAllLevelsBuy;
	
	public Text NoAdsPrice;
	public Text AllLevelsPrice;
	public Text AllPlayersPrice;
	public Text FreshCrewPrice;
	public Text PowerLiftPrice;
	
	public GameObject AchievementPage;
	public GameObject AlertIcon;
	
	/// <summary>
	/// Static, so the count survives scene reloads and is shared by every instance; only a value of
	/// zero at Start lights the icon right away.
	/// </summary>
	public static int AlertCount;
	public GameObject TaskObj;
	
	// Use this for initialization
	void Start () {
	
		
		if(AlertCount == 0){
			Debug.Log("Check");
			AlertIcon.gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true"){
			NoAdsBuy.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 25){
			UnLockAllLevelsBuy.gameObject.SetActive(false);
		}
		
		// Each label shows the price string stored under its SKU, or "BUY" when none is stored;
		// indexes 0, 1, 2, 8 and 9 match the SKUs bought in ButtonActions.
		NoAdsPrice.text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[0], "BUY");
		AllLevelsPrice.text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[1], "BUY");
		AllPlayersPrice.text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[2], "BUY");
		FreshCrewPrice.text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[8], "BUY");
		PowerLiftPrice.text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[9], "BUY");

		InvokeRepeating("AlertCountCheck", 1, 1);
	}
	
	void AlertCountCheck() {
			AlertCount++;
		}
	// Update is called once per frame
	void Update () {
		
		// At one tick per second the icon appears about 50 seconds after counting starts; the
		// timer is then cancelled and only the Close button restarts it.
		if(AlertCount >= 50){
			AlertIcon.gameObject.SetActive(true);
			CancelInvoke("AlertCountCheck");
			AlertCount = 0;
		}
		
		CheckAchievments();
		
	}
	
	
	/// <summary>
	/// Runs every frame from Update and only ever switches icons to the Achieved sprite, never back
	/// to another sprite.
	/// </summary>
	void CheckAchievments(){
		
		
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 2){
			Ach1.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 5){
			Ach2.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 6){
			Ach3.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("LiftAch") >= 1){
			Ach4.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 7){
			Ach5.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 5){
			Ach6.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("CustomizeAchievement") >= 1){
			Ach7.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 11){
			Ach8.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 16){
			Ach9.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 21){
			Ach10.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		
		if(PlayerPrefs.GetInt("UnLockedLevels") >= 25){
			Ach11.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		
	
	}
	
	public void ButtonActions(string ClickedBtn){
		
		if(ClickedBtn == "Envelop"){
		
			// Opening the page hides TaskObj only while TempAd1 is still 0, and it stops the alert
			// counter so the icon stays hidden while the page is open.
			if(PlayerPrefs.GetInt("TempAd1") == 0){
			TaskObj.gameObject.SetActive(false);
			}
			AlertIcon.gameObject.SetActive(false);
			CancelInvoke("AlertCountCheck");
			AlertCount = 0;
			AchievementPage.gameObject.SetActive(true);
			
		}
		
		if(ClickedBtn == "NoAdsBuy"){
			Debug.Log("1");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);		
		}
		
		if(ClickedBtn == "AllLevelsBuy"){
			Debug.Log("2");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);		
		}
		
		if(ClickedBtn == "AllPlayersBuy"){
			Debug.Log("3");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);		
		}
		
		
		if(ClickedBtn == "FreshCrewPack"){
			Debug.Log("4");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[8]);		
		}
		
		if(ClickedBtn == "PowerLiftPack"){
			Debug.Log("5");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[9]);		
		}
		
		
		if(ClickedBtn == "Close"){
			// This branch runs once: afterwards TempAd1 is 1, so the condition can no longer hold;
			// runActions is skipped when gameConfigs.mee is not set.
			if(PlayerPrefs.GetInt("TempAd1") == 0 && PlayerPrefs.GetInt("TempForEnveHelp") > 0){
				if(gameConfigs.mee){
				gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 2);
				}
				PlayerPrefs.SetInt("TempAd1", 1);
				PlayerPrefs.SetInt("TempForEnveHelp", 2);
				
			}
			AlertCount = 0;
			AchievementPage.gameObject.SetActive(false);
			AlertIcon.gameObject.SetActive(false);
			// Restarts counting with no initial delay.
			InvokeRepeating("AlertCountCheck", 0, 1);
		}
		
		
	}
}
