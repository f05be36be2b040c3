// Stand-in for the Heyzap ads SDK, not the SDK: no ad network and no video. A fetched ad is
// available until shown, and Show uses it up. The viewer closing the video is the stand-in-only
// call HZIncentivizedAd.Close, which tells the listener set at that time how it ended.
using System.Collections.Generic;

namespace Heyzap {

	public static class HZIncentivizedAd {
		public delegate void AdDisplayListener (string adState, string adTag);

		const string DefaultTag = "default";
		static HashSet<string> fetched = new HashSet<string> ();
		static string showing;
		static AdDisplayListener listener;

		public static void Fetch () { Fetch (DefaultTag); }
		public static void Fetch (string tag) { fetched.Add (tag); }
		public static bool IsAvailable () { return fetched.Contains (DefaultTag); }

		public static void Show () {
			if (fetched.Remove (DefaultTag)) showing = DefaultTag;
		}

		public static void SetDisplayListener (AdDisplayListener displayListener) { listener = displayListener; }

		//stand-in only: the viewer closes the showing ad, having watched it all or not
		public static void Close (bool watchedAll) {
			if (showing == null) return;
			string tag = showing;
			showing = null;
			if (listener != null) listener (watchedAll ? "incentivized_result_complete" : "incentivized_result_incomplete", tag);
		}
	}

	public static class HZVideoAd {
		public static void Fetch () { }//no video ad is shown by the scripts
	}
}
