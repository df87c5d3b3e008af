using UnityEngine;
using UnityEngine.Advertisements;

public class ADManager : MonoBehaviour {

	/// <summary>
	/// Both show an interstitial when one is ready: on pause, on a hint, on the result screen
	/// and on leaving the level panel.
	/// </summary>
	public static void Paused()
	{
		if (Advertisement.IsReady ("video")) {
			Advertisement.Show ("video");
		}
	}

	public static void BackPress()
	{
		if (Advertisement.IsReady ("video")) {
			Advertisement.Show ("video");
		}
	}
}
