/*
 * Sets up the result screen. It resets the time scale, keeps the screen awake, shows the saved
 * high score, and reveals the fail or complete panel from the static balls flags. The buttons load
 * other scenes by name, and next also raises the static lpanel flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;


public class failcomplete : MonoBehaviour {
 public static bool lpanel;
	public GameObject complete;
	public GameObject fail;
	bool once;
	public Text highscoretext;
	void Start ()
	{
		lpanel = false;
		Time.timeScale = 1f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		highscoretext.text = "" + PlayerPrefs.GetFloat ("highscore");
		// With no saved high score, both the text and balls.highscore start at 0.
		balls.highscore = PlayerPrefs.GetFloat ("highscore");
		once = true;
		if (balls.fail) {
			fail.SetActive (true);
		}
		if (balls.complete) {
			complete.SetActive (true);
		}
	}
	
	void Update () 
	{
		// once limits ADManager.Paused to the first Update after Start.
		if (once) {
			ADManager.Paused ();
			once = false;
		}
		
	}
	
	public void next ()
	{
		Application.LoadLevel("mainscene");
		// lpanel is static, so it keeps this value after the scene changes.
		lpanel = true;
	}

	public void restart ()
	{
		
		Application.LoadLevel("gameplay");
	}

	public void home ()
	{
		
		Application.LoadLevel("loading");
	}
	
	public void rate ()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		
	}
}
