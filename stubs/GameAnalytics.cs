// Stand-in for the GameAnalytics SDK, not the SDK: nothing is sent; each design event is
// recorded and printed through the engine stand-in.
using UnityEngine;

namespace GameAnalyticsSDK {

	public static class GameAnalytics {
		public static void NewDesignEvent (string eventName) { Engine.Record ("GameAnalytics: " + eventName); }
	}
}
