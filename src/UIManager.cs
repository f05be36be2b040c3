/*
 * Runs the persistent menu and character-select UI. Start fetches Heyzap ads, hides the preview
 * objects, restores the last selected player and unlocks players whose purchase flags are stored
 * in PlayerPrefs. A purchase spends the star total, which Update re-reads every frame from
 * Constant, and writes a per-index PlayerPrefs key that PurchasedPlayerActive reads back later.
 * Animation_Handler runs a timed fade sequence that shows the chosen player and the opponent, then
 * loads the Game scene. ShowMenu, CloseMenu and DisableAllScreens show and hide the named screens
 * in UIMenus, and button handlers play a click sound when a SoundController exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using System;

public class UIManager : MonoBehaviour {//You need this persistent manager for changing scenes
        public UI_Screen[] UIMenus;
        public Text totalRewardTxt;
        public GameObject charSel_panel;
		public GameObject[] totalPlayerToBuy;
		public GameObject[] buyplayerBtns;
		/// <summary>
		/// Price for each player, matched by index to totalPlayerToBuy and buyplayerBtns;
		/// buyPlayerNum indexes all three with the same clicked index.
		/// </summary>
		[SerializeField]public int[] totalPrizesOfPlyrs;
        public GameObject noCashPanel;
        /// <summary>
        /// Local copy of the star total, set in Start and overwritten every frame by Update, so the
        /// subtraction made by a purchase lasts only until the next frame.
        /// </summary>
        int totalCash;
        
	private CharSelection charSel;
		public GameObject[] enablePlayer_1_anim;
		public GameObject[] enablePlayer_2_anim;
		public GameObject enable_Env_In_Menu;
		
		public GameObject[] player_1_img;
		public GameObject[] player_2_img;
	public GameObject fadeImgObj;
	public Image fadeImg;
	
	public GameObject succesFulPurchased;

	public GameObject adsNotLoaded;
	

	[SerializeField] GameObject[] NewGameButtons;
	/// <summary>
	/// Index of the NewGameButtons entry that is currently shown; it starts at 0.
	/// </summary>
	int NewGameIconIndex;

	SoundController soundController;


	/// <summary>
	/// Activates only the image whose index equals the saved LastSelectedPlayer (0 if that key was
	/// never set) and hides all the others.
	/// </summary>
	public void Player_1_Img_InGame () {

		for (int i = 0; i < player_1_img.Length; i++) {

			if (i == PlayerPrefs.GetInt ("LastSelectedPlayer")) {

				player_1_img [i].SetActive (true);

			} else {

				player_1_img [i].SetActive (false);


			}
		}
	}


	public void Player_2_Img_InGame () {
		
		for (int i = 0; i < player_2_img.Length; i++) {

			// Levels count from 1 while the array counts from 0, so level 1 shows element 0 and
			// level 3 shows element 2.
			if (i == LevelController.SelectedLevel-1) {

				player_2_img [i].SetActive (true);

			} else {

				player_2_img [i].SetActive (false);


			}
		}
	}



    public void RewardOnAdWatch()
    {
        // Grants the reward only when the ad reports a fully watched result; the incomplete result
        // does nothing.
        Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
            if (adState.Equals("incentivized_result_complete"))
            {
                // The user has watched the entire video and should be given
                // their reward
                Constant.SetTotalStars(100);
            }
            if (adState.Equals("incentivized_result_incomplete"))
            {
                // The user did not watch the complete video and should not be
                // given their reward
            }
        };

        
        // Shows the ad only when one is loaded; otherwise the ads-not-loaded panel opens instead.
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            Heyzap.HZIncentivizedAd.Show();
        }
        else
        {
            AdsNotLoaded();
        }


        // The listener is set after Show and again on every call to this method.
        Heyzap.HZIncentivizedAd.SetDisplayListener(listener);

    }

	
	
	public void AdsNotLoaded () {

		adsNotLoaded.SetActive (true);
	}
	
	public void AdsNotLoaded_Off () {
		
		adsNotLoaded.SetActive (false);
	}

    void Start ()
    {

		// Requests the default incentivized ad, one tagged post-level and a video ad, so
		// RewardOnAdWatch can later find one available.
		Heyzap.HZIncentivizedAd.Fetch();
		Heyzap.HZIncentivizedAd.Fetch("post-level");
		Heyzap.HZVideoAd.Fetch();

		// The first rotation of the new-game icons happens 5 seconds after Start, and
		// ChangeNewGameIcons then reschedules itself.
		Invoke ("ChangeNewGameIcons", 5f);

		enable_Env_In_Menu.SetActive (false);


		soundController = FindObjectOfType<SoundController>();

		if (soundController != null) {
			soundController.MenuMusicPlay();
		}


		// Alpha starts at 0, so the first FadeIn cross-fades from transparent to opaque.
		fadeImg.canvasRenderer.SetAlpha (0f);
		fadeImgObj.SetActive (false);


		// Both arrays are indexed up to player_1_img.Length, so player_2_img needs at least as
		// many entries.
		for (int i = 0; i < player_1_img.Length; i++) {
			
				player_1_img [i].SetActive (false);
				player_2_img [i].SetActive (false);

		}
		charSel = FindObjectOfType<CharSelection>();

		for (int i = 0; i < enablePlayer_1_anim.Length; i++) {
			
				enablePlayer_1_anim [i].SetActive (false);
			
		}
		for (int i = 0; i < enablePlayer_2_anim.Length; i++) {
			
				enablePlayer_2_anim [i].SetActive (false);
			
		}

		//CharSelection
		for (int i=0; i<totalPlayerToBuy.Length; i++) {

			// Only the saved player's index matches. It becomes the menu selection, and its
			// portrait's prefab is passed to SelectPlayer. If the saved index is past the end of
			// the array, nothing is selected here.
			if (i == PlayerPrefs.GetInt ("LastSelectedPlayer")) {

				CharSelection.selectedPlayerforMenu = i;
				charSel.SelectedPlayerForMenu ();
				charSel.SelectedPlayerForKnockOut ();
				CharSelection cs = FindObjectOfType<CharSelection> ();
				if (cs) {
					cs.SelectPlayer (totalPlayerToBuy [i].GetComponent<UICharSelectionPortrait> ().PlayerPrefab);
				}
			
			}

		}//for

        // Shows the star total and seeds totalCash before PurchasedPlayerActive unlocks the stored
        // purchases.
        totalRewardTxt.text = Constant.GetTotalStars ().ToString ();
        totalCash = Constant.GetTotalStars ();
		PurchasedPlayerActive ();

	}//start

//FadeIn
	public void FadeIn () {
		fadeImgObj.SetActive (true);
		// Cross-fades over 0.5 seconds in unscaled time, so the fade still runs when
		// Time.timeScale is 0.
		fadeImg.CrossFadeAlpha (1f, 0.5f, true);
	}

	//FadeOut
	public void FadeOut () {
		// Fades back to transparent but leaves the object active; FadeImgDisable is what turns it
		// off.
		fadeImg.CrossFadeAlpha (0, 0.5f, true);
	}//FadeOut

	public void FadeImgDisable () {
		fadeImgObj.SetActive (false);
	}



	/// <summary>
	/// Timeline: fade in; at 1 s enable the scene and the player animation; fade out at 1.5 s and
	/// back in at 6.5 s; switch to the opponent animation at 7 s; fade out at 7.5 s and back in at
	/// 12.5 s; then set the in-game images and start loading Game. The screen stays faded in when
	/// loading starts.
	/// </summary>
	IEnumerator waitForAnim () {

		FadeIn ();

		yield return new WaitForSeconds (1f);

		enable_Env_In_Menu.SetActive (true);
		Player_1_anim();
		yield return new WaitForSeconds (0.5f);
		FadeOut ();
		yield return new WaitForSeconds (5f);
		FadeIn ();
		yield return new WaitForSeconds (0.5f);

		for (int i = 0; i < enablePlayer_1_anim.Length; i++) {
			
			enablePlayer_1_anim [i].SetActive (false);
			
		}

		Player_2_anim ();
		yield return new WaitForSeconds (0.5f);
		FadeOut ();
		yield return new WaitForSeconds (5f);
		FadeIn ();

		for (int i = 0; i < enablePlayer_2_anim.Length; i++) {
			
			enablePlayer_2_anim [i].SetActive (false);
			
		}

		Player_1_Img_InGame ();
		Player_2_Img_InGame ();

		// Loading is asynchronous, so the menu panel and the environment are turned off while the
		// Game scene is still loading.
		Application.LoadLevelAsync ("Game");

		FindObjectOfType<CharSelection>().MainMenuPanel_Off ();
		
		enable_Env_In_Menu.SetActive (false);
	}//waitForAnim

	public void Animation_Handler () {
		StartCoroutine (waitForAnim());
	}

	/// <summary>
	/// Same selection rule as Player_1_Img_InGame, applied to the player animation objects.
	/// </summary>
	public void Player_1_anim () {

		for (int i = 0; i < enablePlayer_1_anim.Length; i++) {
			
			if (i == PlayerPrefs.GetInt ("LastSelectedPlayer")) {
				
				enablePlayer_1_anim [i].SetActive (true);
				
			} else {
				
				enablePlayer_1_anim [i].SetActive (false);
				
				
			}
		}
	}

	/// <summary>
	/// Same level-to-index rule as Player_2_Img_InGame, applied to the opponent animation objects.
	/// </summary>
	public void Player_2_anim () {
		
		for (int i = 0; i < enablePlayer_2_anim.Length; i++) {
			
			if (i == LevelController.SelectedLevel-1) {
				
				enablePlayer_2_anim [i].SetActive (true);
				
			} else {
				
				enablePlayer_2_anim [i].SetActive (false);
				
				
			}
		}
	}


	//SubScriptionPurchased
	public void Purchased () {

		succesFulPurchased.SetActive(true);

	}//SubScriptionPurchased

	//SubScriptionPurchased_OFF
	public void Purchased_Off () {
		
		succesFulPurchased.SetActive(false);
		if (soundController != null) {
			soundController.ButtonClickPlay();
		}
		
	}//SubScriptionPurchased_OFF




	/// <summary>
	/// Buys the player at indexClickd if the star total covers its price. Example: with 120 stars
	/// and a price of 50, portrait 3 is unlocked, its buy button is hidden, 70 is stored under
	/// TotalStars and PlayerPurchasedNo_3 is set to 3. Otherwise the no-cash panel opens. The
	/// analytics event is logged in both cases.
	/// </summary>
	public void buyPlayerNum (int indexClickd) {

		//sound
		if (soundController != null) {
			soundController.ButtonClickPlay();
		}
	// totalCash is refreshed from Constant.GetTotalStars every frame in Update, so this check
	// uses the current star total.
	if (totalCash >= totalPrizesOfPlyrs [indexClickd]) {
		totalPlayerToBuy[indexClickd].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
		buyplayerBtns [indexClickd].SetActive (false);//disablebuy
		totalCash = totalCash - totalPrizesOfPlyrs [indexClickd];
		// Writes the new total straight to PlayerPrefs; the next Update replaces totalCash with
		// the value from Constant.GetTotalStars.
		PlayerPrefs.SetInt("TotalStars", totalCash);
		totalRewardTxt.text = totalCash.ToString();//update total


			// Each key stores its own index as the value, which is what PurchasedPlayerActive
			// compares against. Indices above 18 are unlocked for this session but are not stored.
			if (indexClickd== 0) {
				PlayerPrefs.SetInt ("PlayerPurchasedNo_0", indexClickd);
			}

		if (indexClickd == 1) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_1", indexClickd);
		}

		if (indexClickd == 2) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_2", indexClickd);
		}

		if (indexClickd == 3) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_3", indexClickd);
		}

		if (indexClickd == 4) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_4", indexClickd);
		}

		if (indexClickd == 5) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_5", indexClickd);
		}

		if (indexClickd == 6) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_6", indexClickd);
		}

		if (indexClickd == 7) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_7", indexClickd);
		}

		if (indexClickd == 8) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_8", indexClickd);
		}

		if (indexClickd == 9) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_9", indexClickd);
		}

		if (indexClickd == 10) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_10", indexClickd);
		}

		if (indexClickd == 11) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_11", indexClickd);
		}

		if (indexClickd == 12) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_12", indexClickd);
		}

		if (indexClickd == 13) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_13", indexClickd);
		}

		if (indexClickd == 14) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_14", indexClickd);
		}

		if (indexClickd == 15) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_15", indexClickd);
		}

		if (indexClickd == 16) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_16", indexClickd);
		}

		if (indexClickd == 17) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_17", indexClickd);
		}

		if (indexClickd == 18) {
			PlayerPrefs.SetInt ("PlayerPurchasedNo_18", indexClickd);
		}
			// The success panel opens only after a completed purchase.
			Purchased ();
	}//if can buy

	   else {

		NoCashPanel();

	}//else
	//_LogEvent
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_PurchasPlayer");
	}//buyPlayerNum

    public void NoCashPanel()
    {
		noCashPanel.SetActive (true);
		
	} 

    public void NoCashPanel_Off()
    {
		noCashPanel.SetActive (false);
		//sound
		if (soundController != null) {
			soundController.ButtonClickPlay();
		}
	}



    /// <summary>
    /// Hides every UIMenus screen before any Start runs, then keeps this object across scene loads.
    /// </summary>
    void Awake()
    {
        DisableAllScreens();
        DontDestroyOnLoad(gameObject);

    } //This manager will be persistent. We just need to show and hide menus when needed.

    /// <summary>
    /// Opens the character panel and tells CharSelection to hide its main menu; CharPanel_Off
    /// reverses both steps.
    /// </summary>
    public void CharPanel(){
		charSel_panel.SetActive (true);
		CharSelection charSel = FindObjectOfType<CharSelection>();
		charSel.MainMenuPanel_Off ();


		//sound
		if (soundController != null) {
			soundController.ButtonClickPlay();
		}
	}

    public void CharPanel_Off(){
		charSel_panel.SetActive (false);
		CharSelection charSel = FindObjectOfType<CharSelection>();
		charSel.MainMenuPanel ();



		//sound
		if (soundController != null) {
			soundController.ButtonClickPlay();
		}


	}

	/// <summary>
	/// Requests the CharacterSelection scene first, then logs the event and plays the click sound
	/// on this persistent object.
	/// </summary>
	public void MainMenu_(){
		Application.LoadLevel ("CharacterSelection");
		//_LogEvent
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_CharacterSelection");

		//sound
		if (soundController != null) {
			soundController.ButtonClickPlay();
		}
	}
    /// <summary>
    /// Finds a screen by UI_Name and activates it, optionally hiding all screens first. If several
    /// entries share the name, the last one wins; an unknown name only writes a log message.
    /// </summary>
    public void ShowMenu(string name, bool disableAllScreens)
    {
        if (disableAllScreens)
        {
            DisableAllScreens();
        }
        GameObject ShowThisMenu = null;
        foreach (UI_Screen menu in UIMenus)
        {
            if (menu.UI_Name == name)
            {
                ShowThisMenu = menu.UI_Gameobject;
            }
        }
        if (ShowThisMenu != null)
        {
            ShowThisMenu.SetActive(true);
        }
        else
        {
            Debug.Log("no menu found with name: " + (name));
        }


    }//ShowMenu

    public void ShowMenu(string name)
    {
        ShowMenu(name, true);
    }

    /// <summary>
    /// Deactivates every entry with the given name; an unknown name does nothing.
    /// </summary>
    public void CloseMenu(string name)
    {
        foreach (UI_Screen menu in UIMenus)
        {
            if (menu.UI_Name == name)
            {
                menu.UI_Gameobject.SetActive(false);
            }
        }

    }//CloseMenu

    /// <summary>
    /// Null GameObjects are logged by name instead of being used, so a partly filled UIMenus array
    /// still works.
    /// </summary>
    public void DisableAllScreens()
    {
        foreach (UI_Screen menu in UIMenus)
        {
            if (menu.UI_Gameobject != null)
            {
                menu.UI_Gameobject.SetActive(false);
            }
            else
            {
                Debug.Log("Null ref found in UI with name: " + menu.UI_Name);
            }
        }
    }//DisableAllScreens

	/// <summary>
	/// Restores purchases. For each index from 0 to 18, the unlock runs when the stored value
	/// equals that index. GetInt returns 0 for a missing key, so index 0 passes even when nothing
	/// was bought, while every other index needs its key written by buyPlayerNum.
	/// </summary>
	public void PurchasedPlayerActive () {

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_0") == 0){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_0")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_0")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_1") == 1){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_1")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_1")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_2") == 2){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_2")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_2")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_3") == 3){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_3")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_3")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_4") == 4){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_4")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_4")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_5") == 5){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_5")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_5")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_6") == 6){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_6")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_6")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_7") == 7){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_7")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_7")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_8") == 8){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_8")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_8")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_9") == 9){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_9")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_9")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_10") == 10){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_10")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_10")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_11") == 11){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_11")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_11")].SetActive (false);//disablebuy
		}
		
		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_12") == 12){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_12")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_12")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_13") == 13){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_13")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_13")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_14") == 14){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_14")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_14")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_15") == 15){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_15")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_15")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_16") == 16){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_16")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_16")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_17") == 17){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_17")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_17")].SetActive (false);//disablebuy
		}

		if(PlayerPrefs.GetInt ("PlayerPurchasedNo_18") == 18){
			totalPlayerToBuy[PlayerPrefs.GetInt ("PlayerPurchasedNo_18")].GetComponent<UICharSelectionPortrait> ().enabled = true;//unlock the player
			buyplayerBtns [PlayerPrefs.GetInt ("PlayerPurchasedNo_18")].SetActive (false);//disablebuy
		}

	}//PurchasedPlayerActive


	void Update () {
		// Keeps totalCash in step with Constant on every frame.
		totalCash = Constant.GetTotalStars ();
	}

	/// <summary>
	/// Hides the current icon, advances the index with wrap-around, shows the next icon and
	/// schedules itself again in 5 seconds. With three buttons, the shown index goes 1, 2, 0, 1 and
	/// so on.
	/// </summary>
	void ChangeNewGameIcons () {
		NewGameButtons [NewGameIconIndex].SetActive (false);
		NewGameIconIndex++;
		if (NewGameIconIndex >= NewGameButtons.Length) {
			NewGameIconIndex = 0;
		}//if
		
		NewGameButtons [NewGameIconIndex].SetActive (true);
		Invoke ("ChangeNewGameIcons",5f);
	}


	/// <summary>
	/// Opens a store page with Application.OpenURL and logs which link was pressed; the next three
	/// methods do the same for other pages.
	/// </summary>
	public void Game_1_Link () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gameone");
		//_LogEvent
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_LadderMatchGame");
	}
	
	public void Game_2_Link () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gametwo");
		//_LogEvent
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_CageWrestlingGame");
	}
	
	public void Game_3_Link () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gamethree");
		//_LogEvent
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_WorldTagRingBattleGame");
	}
	
	public void Game_4_Link () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gamefour");
		//_LogEvent
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_GameFour");
	}


	


}//class
