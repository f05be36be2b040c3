/*
 * Keeps one persistent instance that, two seconds after first waking, loads the CharacterSelection
 * scene, and sends each event name given to LogEvent to both Flurry and GameAnalytics.
 */
using UnityEngine;

public class GVAnalyticsManager : MonoBehaviour {

	public FlurryAnalyticsScript FAS;
	static GVAnalyticsManager instance = null;
	public static GVAnalyticsManager Instance 
	{
		get { return instance; }
	}
	void Awake()
	{
		if (instance != null && instance != this) 
		{
			// A later copy destroys itself here, so only the first copy schedules the scene load.
			Destroy(this.gameObject);
			return;
		}
		else
		{
			instance = this;
		}


		Invoke ("LoadGame", 2f);

		DontDestroyOnLoad(this.gameObject);



		 
		FAS = GameObject.FindGameObjectWithTag ("FAS").GetComponent<FlurryAnalyticsScript> ();
		
	}

	void LoadGame(){
		Application.LoadLevel ("CharacterSelection");
	}


	public void LogEvent(string logEvent)
	{
		FAS.LogFlurryEvent (logEvent);
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(logEvent);
	}//
	

	// Update is called once per frame
	void Update () {
	
	}

		
	





}//class
