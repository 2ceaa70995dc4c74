/*
 * Connects the game to Google Play Game Services through the Prime31 plugin. It keeps a per-object
 * collection counter array in PlayerPrefs, unlocks achievements from saved progress counters, and
 * opens the achievements, leaderboard and saved-game screens. Each Show method opens its screen
 * when signed in, or else sets a GameConfigs2015 flag and starts sign-in, after which the success
 * callback reruns the flagged Show methods. Saved games carry three PlayerPrefs integers as one
 * underscore-joined UTF-8 string, written by SaveMyDataSavedGames and read back by the
 * snapshot-load handler.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.Xml.Serialization;
using Prime31;

public class GSConfig: MonoBehaviour {
	public static  string LeaderBoardID = "LEADERBOARD_ID_PLACEHOLDER";

	public static string ACH_1 = "ACHIEVEMENT_1_ID_PLACEHOLDER";
	public static string ACH_2 = "ACHIEVEMENT_2_ID_PLACEHOLDER";
	public static string ACH_3 = "ACHIEVEMENT_3_ID_PLACEHOLDER";
	public static string ACH_4 = "ACHIEVEMENT_4_ID_PLACEHOLDER";
	public static string ACH_5 = "ACHIEVEMENT_5_ID_PLACEHOLDER";
	public static string ACH_6 = "ACHIEVEMENT_6_ID_PLACEHOLDER";
	public static string ACH_7 = "ACHIEVEMENT_7_ID_PLACEHOLDER";
	public static string ACH_8 = "ACHIEVEMENT_8_ID_PLACEHOLDER";
	public static string ACH_9 = "ACHIEVEMENT_9_ID_PLACEHOLDER";
	public static string ACH_10 = "ACHIEVEMENT_10_ID_PLACEHOLDER";
	public static string ACH_11 = "ACHIEVEMENT_11_ID_PLACEHOLDER";

	
	public static string[] Ach_all = new string[] {};

	/// <summary>
	/// Set true by the sign-in success callback and false by the failure callback; the Show methods
	/// ask PlayGameServices.isSignedIn instead of reading it.
	/// </summary>
	public static bool isSignG = false;

	/// <summary>
	/// Eighteen zeros until Start replaces it with the stored array or persists these zeros under
	/// objCollectedCount.
	/// </summary>
	public static int[] objCollectList = new int[18];
	public static int[] UnlockAchievementLevel = new int[]{5, 10, 20, 40, 50, 75, 90, 101, 125, 150};
	public static int[] UnlockAchievementPowerups = new int[]{50, 75, 50, 5, 75};
	public static int[] UnlockAchievementUseBoosters = new int[]{1, 3, 4, 1, 4};

	void Awake(){

		obj = this;


	}

	void Start () {

		Debug.Log("------- GSCOnfig start::" + objCollectList.Length);
		print("------- GSCOnfig start 11::" + objCollectList.Length);
		// An empty stored array means nothing was saved yet, so the default array is written
		// instead of loaded.
		if(PlayerPrefsX.GetIntArray("objCollectedCount").Length > 0)
		{
			
			Debug.Log("--GSConfig already have data");
			objCollectList = PlayerPrefsX.GetIntArray("objCollectedCount");
		}
		else
		{
			
			Debug.Log("--GSConfig don't have data");
			PlayerPrefsX.SetIntArray("objCollectedCount", objCollectList);
		}
		print("------- GSCOnfig start 22::" + objCollectList.Length);
	}

	private static GSConfig obj;

	void Update () {

	}

	/// <summary>
	/// Subscriptions are paired with OnDisable so a disabled or destroyed component stops receiving
	/// plugin callbacks.
	/// </summary>
	void OnEnable () {

		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += HandleAuthenticationFailedEvent;
		GPGManager.loadSnapshotSucceededEvent += HandleLoadSnapshotSucceededEvent;

	}

	void OnDisable () {

		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= HandleAuthenticationFailedEvent;
		GPGManager.loadSnapshotSucceededEvent -= HandleLoadSnapshotSucceededEvent;

	}

	void authenticationSucceededEvent (string param) {

		isSignG = true;

		// Serves each request that waited on sign-in; each Show clears its own flag.
		if (GameConfigs2015.ShowAchievementsOnSignIn) {
			ShowAchievements ();
		}
		if (GameConfigs2015.ShowLeaderBoardsOnSignIn) {
			ShowLeaderBoard ();
		}
		if (GameConfigs2015.ShowSavedGamessOnSignIn) {
			ShowSavedGames ();
		}

	}

	void HandleLoadSnapshotSucceededEvent (byte[] data) {

		// Expects the format written by SaveMyDataSavedGames, e.g. "300_50_2" sets bestDistance
		// 300, totalCoins 50, totalGems 2. Fewer than three fields throws IndexOutOfRangeException
		// and a non-integer field throws FormatException, leaving any earlier keys already
		// written.
		string[] myData = Encoding.UTF8.GetString (data).Split ('_');
		PlayerPrefs.SetInt ("bestDistance", int.Parse (myData [0]));
		PlayerPrefs.SetInt ("totalCoins", int.Parse (myData [1]));
		PlayerPrefs.SetInt ("totalGems", int.Parse (myData [2]));

	}

	void HandleAuthenticationFailedEvent (string param) {
		Debug.Log("Sign in failed GPG");
		isSignG = false;

	}
	public static void CheckAchievments () {



		// Thresholds are independent and cumulative, so UnLockedLevels of 6 unlocks ACH_1, ACH_2,
		// ACH_3 and ACH_6 but not ACH_5, which needs 7; each call repeats the unlock requests for
		// every threshold already met.
		if(gameConfigs.ForMobile)
		{
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 2) {
				PlayGameServices.unlockAchievement (ACH_1,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 5) {
				PlayGameServices.unlockAchievement (ACH_2,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 6) {
				PlayGameServices.unlockAchievement (ACH_3,true);
			}
			if (PlayerPrefs.GetInt ("LiftAch") >= 1) {
				PlayGameServices.unlockAchievement (ACH_4,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 7) {
				PlayGameServices.unlockAchievement (ACH_5,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 5) {
				PlayGameServices.unlockAchievement (ACH_6,true);
			}
			if (PlayerPrefs.GetInt ("CustomizeAchievement") >= 1) {
				PlayGameServices.unlockAchievement (ACH_7,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 11) {
				PlayGameServices.unlockAchievement (ACH_8,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 16) {
				PlayGameServices.unlockAchievement (ACH_9,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 21) {
				PlayGameServices.unlockAchievement (ACH_10,true);
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") >= 25) {
				PlayGameServices.unlockAchievement (ACH_11,true);
			}
		}


	}

	public static void ShowAchievements () {

		// When signed out, the flag makes the success callback call this method again, and that
		// second call takes the signed-in branch.
		if (PlayGameServices.isSignedIn ()) {
			
			GameConfigs2015.ShowAchievementsOnSignIn = false;

			PlayGameServices.showAchievements ();

		} else {
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			PlayGameServices.authenticate ();
		}




	}

	public static void ShowLeaderBoard () {

		if (PlayGameServices.isSignedIn ()) {

			GameConfigs2015.ShowLeaderBoardsOnSignIn = false;

			PlayGameServices.showLeaderboard (LeaderBoardID);

		} else {

			GameConfigs2015.ShowLeaderBoardsOnSignIn = true;

			PlayGameServices.authenticate ();


		}


	}

	public static void checkResqueAndBlockersAchievements () {


	}

	public static void ShowSavedGames () {

		if (PlayGameServices.isSignedIn ()) {

			GameConfigs2015.ShowSavedGamessOnSignIn = false;

			// Right after listing snapshots it loads the fixed key; a successful load overwrites
			// the three PlayerPrefs values through HandleLoadSnapshotSucceededEvent.
			PlayGameServices.showSnapshotList (5, "Saved Game Progress..", false, false);
			PlayGameServices.loadSnapshot ("trainsimSavedKey");

		} else {

			GameConfigs2015.ShowSavedGamessOnSignIn = true;

			PlayGameServices.authenticate ();


		}

	}
	public static void SaveMyDataSavedGames () {


		// Missing keys read as 1, so a fresh install saves "1_1_1". The same three values also
		// form the readable description sent with the snapshot, and LAST_WRITE_WINS keeps the
		// latest write on conflict.
		string myData = PlayerPrefs.GetInt ("bestDistance", 1) + "_" + PlayerPrefs.GetInt ("totalCoins", 1) + "_"
			+ PlayerPrefs.GetInt ("totalGems", 1);



		byte[] myBytes = Encoding.UTF8.GetBytes (myData);
		PlayGameServices.saveSnapshot ("trainsimSavedKey", true, myBytes,
			PlayerPrefs.GetInt ("bestDistance", 1) + " Best Distance, " + PlayerPrefs.GetInt ("totalCoins", 1)
			+ " Coins, "
			+ PlayerPrefs.GetInt ("totalGems", 1) + " Total Gems", GPGSnapshotConflictPolicy.LAST_WRITE_WINS);

	}
}
