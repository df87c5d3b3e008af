// Stand-in for the ad networks (the engine's ads, Heyzap and Google Mobile Ads), which can't be
// had here. Ads are always ready and always watched to the end, unless a test's own call sets
// Advertisement.outcome; no start sets it.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		/// <summary>"Finished", "Skipped", "Failed", or "NotReady" for no ad ready.</summary>
		public static string outcome = "Finished";

		public static bool IsReady (string placementId) { return outcome != "NotReady"; }

		public static void Show (string placementId, ShowOptions options = null) {
			Console.WriteLine ("ad: " + placementId);
			options?.resultCallback?.Invoke ((ShowResult)Enum.Parse (typeof (ShowResult), outcome));
		}
	}
}

namespace Heyzap {

	public static class HZIncentivizedAd {
		public static void Fetch () { }
	}
}

// failcomplete.cs names this namespace and uses none of its types.
namespace GoogleMobileAds.Api { }
