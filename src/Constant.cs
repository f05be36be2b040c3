using UnityEngine;

public class Constant {

	//the same "TotalStars" pref that UIManager.buyPlayerNum writes
	public static int GetTotalStars () {
		return PlayerPrefs.GetInt ("TotalStars");
	}

	//grants stars: they are added to the saved total
	public static void SetTotalStars (int stars) {
		PlayerPrefs.SetInt ("TotalStars", GetTotalStars () + stars);
	}
}
