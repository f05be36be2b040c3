// Stand-in for the Flurry analytics component, not Flurry: nothing is sent; each event is
// recorded and printed through the engine stand-in.
using UnityEngine;

public class FlurryAnalyticsScript : MonoBehaviour {

	public void LogFlurryEvent (string eventName) { Engine.Record ("Flurry: " + eventName); }
}
