/*
 * Drives a level-select screen for 20 levels whose unlock progress lives in PlayerPrefs keys "l1"
 * to "l19", where key ln set to 1 opens level n+1. Awake shows only the first level button. Start
 * then reads those keys to swap each lock object for its level button, shows the saved high score
 * and clears the static per-level flags. A level button raises its static flag and loads the
 * gameplay scene after 1.5 seconds, so the flag is what carries the choice across the scene
 * change. Two rewarded-video paths use Unity Ads: one adds 100 to the saved high score, the other
 * unlocks the next locked level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class levelselection : MonoBehaviour {

	/// <summary>
	/// One flag per level. A level button sets its flag before the gameplay scene loads, and
	/// because the field is static, the value outlives the scene change. Start clears all of them
	/// each time this screen opens.
	/// </summary>
	public static bool lvl1,lvl2, lvl3,lvl4,lvl5,lvl6,lvl7,lvl8,lvl9,lvl10,lvl11,lvl12,lvl13,lvl14,lvl15,lvl16,lvl17,lvl18,lvl19,lvl20;
	public GameObject lev1,lev2, lev3,lev4,lev5,lev6,lev7,lev8,lev9,lev10,lev11,lev12,lev13,lev14,lev15,lev16,lev17,lev18,lev19,lev20;
	/// <summary>
	/// Lock covers for levels 2 to 20; level 1 has none. For each n, lockN and levN are always set
	/// to opposite states.
	/// </summary>
	public GameObject lock2, lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,lock11,lock12,lock13,lock14,lock15,lock16,lock17,lock18,lock19,lock20;

	/// <summary>
	/// Dialogs toggled by the public handlers below; badnetpanel is shown whenever no rewarded
	/// video is ready.
	/// </summary>
	public GameObject levelpanel, modepanel, adpanel, badnetpanel, leveladpanle;
	public GameObject loading;
	bool once;

	public Text highscoretext;

	/// <summary>
	/// Runs before Start, so every button but level 1 starts hidden; Start then turns on levels 2
	/// to 20 as their saved keys allow.
	/// </summary>
	void Awake() {
		lev1.SetActive (true);
		lev2.SetActive (false);
		lev3.SetActive (false);
		lev4.SetActive (false);
		lev5.SetActive (false);
		lev6.SetActive (false);
		lev7.SetActive (false);
		lev8.SetActive (false);
		lev9.SetActive (false);
		lev10.SetActive (false);
		lev11.SetActive (false);
		lev12.SetActive (false);
		lev13.SetActive (false);
		lev14.SetActive (false);
		lev15.SetActive (false);
		lev16.SetActive (false);
		lev17.SetActive (false);
		lev18.SetActive (false);
		lev19.SetActive (false);
		lev20.SetActive (false);

	}
	// Use this for initialization
	void Start () {
		once = false;
		// PlayerPrefs.GetFloat returns 0 for a key that was never written, so a first run shows 0.
		highscoretext.text = "" + PlayerPrefs.GetFloat ("highscore");
		// The stored score is copied into balls.highscore so that the ad reward adds to the saved
		// total and not to a separate value.
		balls.highscore = PlayerPrefs.GetFloat ("highscore");

		// Invoke in the level buttons counts scaled time, so with a time scale of 0 the delayed
		// load would never fire; setting it to 1 here keeps the 1.5 second delay working.
		Time.timeScale=1;

		// Each block checks the key of the previous level: "l1" == 1 opens level 2, and so on up
		// to "l19" opening level 20. A missing key reads as 0 and leaves the lock shown. For
		// example, with only l1 and l2 saved, levels 2 and 3 open and locks 4 to 20 stay up.
		if (PlayerPrefs.GetInt ("l1") == 1) {
			lock2.SetActive (false);
			lev2.SetActive(true);
		}
		else{
			lock2.SetActive (true);
			lev2.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l2") == 1) {
			lock3.SetActive (false);
			lev3.SetActive(true);
		}
		else{
			lock3.SetActive (true);
			lev3.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l3") == 1) {
			lock4.SetActive (false);
			lev4.SetActive(true);
		}
		else{
			lock4.SetActive (true);
			lev4.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l4") == 1) {
			lock5.SetActive (false);
			lev5.SetActive(true);
		}
		else{
			lock5.SetActive (true);
			lev5.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l5") == 1) {
			lock6.SetActive (false);
			lev6.SetActive(true);
		}
		else{
			lock6.SetActive (true);
			lev6.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l6") == 1) {
			lock7.SetActive (false);
			lev7.SetActive(true);
		}
		else{
			lock7.SetActive (true);
			lev7.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l7") == 1) {
			lock8.SetActive (false);
			lev8.SetActive(true);
		}
		else{
			lock8.SetActive (true);
			lev8.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("l8") == 1) {
			lock9.SetActive (false);
			lev9.SetActive(true);
		}
		else{
			lock9.SetActive (true);
			lev9.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l9") == 1) {
			lock10.SetActive (false);
			lev10.SetActive(true);
		}
		else{
			lock10.SetActive (true);
			lev10.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l10") == 1) {
			lock11.SetActive (false);
			lev11.SetActive(true);
		}
		else{
			lock11.SetActive (true);
			lev11.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l11") == 1) {
			lock12.SetActive (false);
			lev12.SetActive(true);
		}
		else{
			lock12.SetActive (true);
			lev12.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l12") == 1) {
			lock13.SetActive (false);
			lev13.SetActive(true);
		}
		else{
			lock13.SetActive (true);
			lev13.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l13") == 1) {
			lock14.SetActive (false);
			lev14.SetActive(true);
		}
		else{
			lock14.SetActive (true);
			lev14.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l14") == 1) {
			lock15.SetActive (false);
			lev15.SetActive(true);
		}
		else{
			lock15.SetActive (true);
			lev15.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l15") == 1) {
			lock16.SetActive (false);
			lev16.SetActive(true);
		}
		else{
			lock16.SetActive (true);
			lev16.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l16") == 1) {
			lock17.SetActive (false);
			lev17.SetActive(true);
		}
		else{
			lock17.SetActive (true);
			lev17.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l17") == 1) {
			lock18.SetActive (false);
			lev18.SetActive(true);
		}
		else{
			lock18.SetActive (true);
			lev18.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l18") == 1) {
			lock19.SetActive (false);
			lev19.SetActive(true);
		}
		else{
			lock19.SetActive (true);
			lev19.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("l19") == 1) {
			lock20.SetActive (false);
			lev20.SetActive(true);
		}
		else{
			lock20.SetActive (true);
			lev20.SetActive(false);
		}


		// Cleared after the unlock pass so no level choice from an earlier visit is still set when
		// a new button is pressed.
		lvl1 = false;
		lvl2 = false;
		lvl3 = false;
		lvl4 = false;
		lvl5 = false;
		lvl6 = false;
		lvl7 = false;
		lvl8 = false;
		lvl9 = false;
		lvl10 = false;
		lvl11 = false;
		lvl12 = false;
		lvl13 = false;
		lvl14 = false;
		lvl15 = false;
		lvl16 = false;
		lvl17 = false;
		lvl18 = false;
		lvl19 = false;
		lvl20 = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (once) {

			once = false;
		}
	}


	/// <summary>
	/// Called by name through Invoke, so renaming it breaks every level button; it loads the scene
	/// named "gameplay".
	/// </summary>
	public void load(){
		Application.LoadLevel("gameplay");
	}



	/// <summary>
	/// Each levelN handler shows the loading overlay, schedules load 1.5 seconds later and raises
	/// lvlN. Because load only runs after the delay, the flag is always set before the scene
	/// changes.
	/// </summary>
	public void level1(){

		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl1 = true;
	}



	public void level2(){
	
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl2 = true;
	}

	public void level3(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl3 = true;
	}
	
	public void level4(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl4 = true;
	}

	public void level5(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl5 = true;
	}

	public void level6(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl6 = true;
	}

	public void level7(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl7 = true;
	}

	public void level8(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl8 = true;
	}

	public void level9(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl9 = true;
	}

	public void level10(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl10 = true;
	}
	public void level11(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl11 = true;
	}
	public void level12(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl12 = true;
	}
	public void level13(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl13 = true;
	}
	public void level14(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl14 = true;
	}
	public void level15(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl15 = true;
	}
	public void level16(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl16 = true;
	}
	public void level17(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl17 = true;
	}
	public void level18(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl18 = true;
	}
	public void level19(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl19 = true;
	}
	public void level20(){
		once = true;
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl20 = true;
	}


	/// <summary>
	/// Public no-argument show and hide methods for the ad dialogs, usable as UI button callbacks.
	/// </summary>
	public void levelADPanel(){
		leveladpanle.SetActive (true);
	}
	public void levelADPanelOK(){
		leveladpanle.SetActive (false);
	}
	public void ADPanel(){
		adpanel.SetActive (true);
	}
	public void ADPanelOK(){
		adpanel.SetActive (false);
	}
	public void badnetpanelok(){
		badnetpanel.SetActive (false);
	}
	/// <summary>
	/// Returns from level selection to the mode panel after calling ADManager.BackPress.
	/// </summary>
	public void back(){
		ADManager.BackPress ();
		levelpanel.SetActive(false);
		modepanel.SetActive (true);
	}

	/// <summary>
	/// Rewarded video for points: if the "rewardedVideo" placement is ready, it plays and
	/// HandleShowResult gets the outcome; otherwise the ad offer is replaced by the bad-network
	/// dialog. The Heyzap fetch runs first in both cases.
	/// </summary>
	public  void ShowRewardedAd(){
		
		Heyzap.HZIncentivizedAd .Fetch();
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
		else{
			badnetpanel.SetActive (true);
			adpanel.SetActive (false);
		}

	}

	/// <summary>
	/// Only a finished view pays: 100 is added to balls.highscore, saved, then read back for the
	/// label. For example, a saved 250 becomes 350. Skipped and failed views only log.
	/// </summary>
	void HandleShowResult(ShowResult result){
		switch (result)
		{
		case ShowResult.Finished:
			balls.highscore += 100f;
			PlayerPrefs.SetFloat("highscore", balls.highscore);
			highscoretext.text=""+ PlayerPrefs.GetFloat("highscore");
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	/// <summary>
	/// Same readiness check as ShowRewardedAd, but the result goes to HandleShowResult1, and the
	/// failure path hides the level-unlock offer instead of the score offer.
	/// </summary>
	public void ShowRewardedAd1(){
		
		Heyzap.HZIncentivizedAd .Fetch();
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult1 };
			Advertisement.Show("rewardedVideo", options);
		}
		else{
			badnetpanel.SetActive (true);
			leveladpanle.SetActive (false);
		}
	}
	void HandleShowResult1(ShowResult result){
		switch (result)
		{
		case ShowResult.Finished:
			// The else-if chain walks levels in order and stops at the first shown level whose
			// next lock is still shown, so one finished ad unlocks exactly one level, the lowest
			// locked one. Example: with l1 to l3 saved, lock2 to lock4 are hidden, so the first
			// match is lev4 with lock5; "l4" is saved and level 5 opens. activeInHierarchy is also
			// false when a parent object is inactive, so these tests match only while the parents
			// are shown.
			if (lev1.activeInHierarchy && lock2.activeInHierarchy) {
				// Saving the key makes the unlock last, since Start rebuilds the lock state from
				// these keys on the next visit.
				PlayerPrefs.SetInt ("l1", 1);
				lock2.SetActive (false);
				lev2.SetActive(true);
			}
			else		if (lev2.activeInHierarchy && lock3.activeInHierarchy) {
				PlayerPrefs.SetInt ("l2", 1);
				lock3.SetActive (false);
				lev3.SetActive(true);
			}
			else		if (lev3.activeInHierarchy && lock4.activeInHierarchy) {
				PlayerPrefs.SetInt ("l3", 1);
				lock4.SetActive (false);
				lev4.SetActive(true);
			}
			else		if (lev4.activeInHierarchy && lock5.activeInHierarchy) {
				PlayerPrefs.SetInt ("l4", 1);
				lock5.SetActive (false);
				lev5.SetActive(true);
			}
			else		if (lev5.activeInHierarchy && lock6.activeInHierarchy) {
				PlayerPrefs.SetInt ("l5", 1);
				lock6.SetActive (false);
				lev6.SetActive(true);
			}
			else		if (lev6.activeInHierarchy && lock7.activeInHierarchy) {
				PlayerPrefs.SetInt ("l6", 1);
				lock7.SetActive (false);
				lev7.SetActive(true);
			}
			else		if (lev7.activeInHierarchy && lock8.activeInHierarchy) {
				PlayerPrefs.SetInt ("l7", 1);
				lock8.SetActive (false);
				lev8.SetActive(true);
			}
			else		if (lev8.activeInHierarchy && lock9.activeInHierarchy) {
				PlayerPrefs.SetInt ("l8", 1);
				lock9.SetActive (false);
				lev9.SetActive(true);
			}
			else		if (lev9.activeInHierarchy && lock10.activeInHierarchy) {
				PlayerPrefs.SetInt ("l9", 1);
				lock10.SetActive (false);
				lev10.SetActive(true);
			}
			else		if (lev10.activeInHierarchy && lock11.activeInHierarchy) {
				PlayerPrefs.SetInt ("l10", 1);
				lock11.SetActive (false);
				lev11.SetActive(true);
			}
			else		if (lev11.activeInHierarchy && lock12.activeInHierarchy) {
				PlayerPrefs.SetInt ("l11", 1);
				lock12.SetActive (false);
				lev12.SetActive(true);
			}
			else		if (lev12.activeInHierarchy && lock13.activeInHierarchy) {
				PlayerPrefs.SetInt ("l12", 1);
				lock13.SetActive (false);
				lev13.SetActive(true);
			}
			else		if (lev13.activeInHierarchy && lock14.activeInHierarchy) {
				PlayerPrefs.SetInt ("l13", 1);
				lock14.SetActive (false);
				lev14.SetActive(true);
			}
			else		if (lev14.activeInHierarchy && lock15.activeInHierarchy) {
				PlayerPrefs.SetInt ("l14", 1);
				lock15.SetActive (false);
				lev15.SetActive(true);
			}
			else		if (lev15.activeInHierarchy && lock16.activeInHierarchy) {
				PlayerPrefs.SetInt ("l15", 1);
				lock16.SetActive (false);
				lev16.SetActive(true);
			}
			else		if (lev16.activeInHierarchy && lock17.activeInHierarchy) {
				PlayerPrefs.SetInt ("l16", 1);
				lock17.SetActive (false);
				lev17.SetActive(true);
			}
			else		if (lev17.activeInHierarchy && lock18.activeInHierarchy) {
				PlayerPrefs.SetInt ("l17", 1);
				lock18.SetActive (false);
				lev18.SetActive(true);
			}
			else		if (lev18.activeInHierarchy && lock19.activeInHierarchy) {
				PlayerPrefs.SetInt ("l18", 1);
				lock19.SetActive (false);
				lev19.SetActive(true);
			}
			else		if (lev19.activeInHierarchy && lock20.activeInHierarchy) {
				PlayerPrefs.SetInt ("l19", 1);
				lock20.SetActive (false);
				lev20.SetActive(true);
			}
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

}
