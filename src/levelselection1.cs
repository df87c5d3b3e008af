/*
 * Runs the menu's panel for levels 21 to 30. Start shows each level button or its lock from the
 * saved prefs, then clears every level flag. Each levelN button shows the loading object, raises
 * its own flag and schedules load, which switches to the game scene 1.5 s later. After a menu
 * start, the only flag that can be raised is the one for the level the player taps.
 */
using UnityEngine;

public class levelselection1 : MonoBehaviour {

	/// <summary>
	/// The points levels 21 to 30, in the form levelselection has for 1 to 20. The flags are
	/// static, so they keep their values across the scene load started by load().
	/// </summary>
	public static bool lvl21, lvl22, lvl23, lvl24, lvl25, lvl26, lvl27, lvl28, lvl29, lvl30;
	public GameObject lev21, lev22, lev23, lev24, lev25, lev26, lev27, lev28, lev29, lev30;
	public GameObject lock22, lock23, lock24, lock25, lock26, lock27, lock28, lock29, lock30;
	public GameObject loading;

	void Start () {
		// Level 21 is always available. Saved key "lN" equal to 1 unlocks level N+1, so "l21"
		// controls lev22 and lock22.
		lev21.SetActive (true);
		// A missing key reads as 0, so on a first start levels 22 to 30 all show their locks. Only
		// the exact value 1 unlocks a level, and "l30" is never read here.
		if (PlayerPrefs.GetInt ("l21") == 1) {
			lock22.SetActive (false);
			lev22.SetActive (true);
		}
		else {
			lock22.SetActive (true);
			lev22.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l22") == 1) {
			lock23.SetActive (false);
			lev23.SetActive (true);
		}
		else {
			lock23.SetActive (true);
			lev23.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l23") == 1) {
			lock24.SetActive (false);
			lev24.SetActive (true);
		}
		else {
			lock24.SetActive (true);
			lev24.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l24") == 1) {
			lock25.SetActive (false);
			lev25.SetActive (true);
		}
		else {
			lock25.SetActive (true);
			lev25.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l25") == 1) {
			lock26.SetActive (false);
			lev26.SetActive (true);
		}
		else {
			lock26.SetActive (true);
			lev26.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l26") == 1) {
			lock27.SetActive (false);
			lev27.SetActive (true);
		}
		else {
			lock27.SetActive (true);
			lev27.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l27") == 1) {
			lock28.SetActive (false);
			lev28.SetActive (true);
		}
		else {
			lock28.SetActive (true);
			lev28.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l28") == 1) {
			lock29.SetActive (false);
			lev29.SetActive (true);
		}
		else {
			lock29.SetActive (true);
			lev29.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("l29") == 1) {
			lock30.SetActive (false);
			lev30.SetActive (true);
		}
		else {
			lock30.SetActive (true);
			lev30.SetActive (false);
		}

		// These are cleared each time the menu starts, so a flag raised before an earlier trip to
		// the game scene does not carry into the next one.
		lvl21 = false;
		lvl22 = false;
		lvl23 = false;
		lvl24 = false;
		lvl25 = false;
		lvl26 = false;
		lvl27 = false;
		lvl28 = false;
		lvl29 = false;
		lvl30 = false;
	}

	/// <summary>
	/// Invoke calls this method by its name, so renaming it breaks every level button.
	/// </summary>
	public void load(){
		Application.LoadLevel("gameplay");
	}

	/// <summary>
	/// The scene switch waits on a timer owned by this script, so the timer is dropped if the scene
	/// ends first. The timer counts scaled time. With frames of 1/50 s, the host reaches the load
	/// 75 frames after the tap's frame, and the flag is already set by then.
	/// </summary>
	public void level21(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl21 = true;
	}

	public void level22(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl22 = true;
	}

	public void level23(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl23 = true;
	}

	public void level24(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl24 = true;
	}

	public void level25(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl25 = true;
	}

	public void level26(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl26 = true;
	}

	public void level27(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl27 = true;
	}

	public void level28(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl28 = true;
	}

	public void level29(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl29 = true;
	}

	public void level30(){
		loading.SetActive (true);
		Invoke ("load", 1.5f);
		lvl30 = true;
	}
}
