using UnityEngine;

public class modeselection : MonoBehaviour {

	/// <summary>
	/// True in the points mode (levels 21 to 30), where balls shows the point text.
	/// </summary>
	public static bool lp2;
	public GameObject modepanel;
	public GameObject levelpanel;
	public GameObject levelpanel1;

	/// <summary>
	/// failcomplete.next sets lpanel before the menu loads, so the menu opens at the level panel
	/// of the current mode.
	/// </summary>
	void Start () {
		if (failcomplete.lpanel) {
			// Used up here, so a later home from the game opens the plain menu.
			failcomplete.lpanel = false;
			if (lp2) {
				levelpanel1.SetActive (true);
			}
			else {
				levelpanel.SetActive (true);
			}
		}
	}

	public void levelsmode()
	{
		lp2 = false;
		modepanel.SetActive (false);
		levelpanel.SetActive (true);
	}

	public void pointsmode()
	{
		lp2 = true;
		modepanel.SetActive (false);
		levelpanel1.SetActive (true);
	}
}
