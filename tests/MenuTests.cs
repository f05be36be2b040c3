/*
 * Drives the menu scripts through the example's built scene and checks what the clicks leave
 * behind. Each test seeds prefs before Engine.StartScene so the scripts' Start sees them, then
 * calls UIManager's button methods directly and reads object activity, saved prefs and
 * Engine.recorded. Game time moves only inside Engine.Wait, in 20 ms frames, and all engine state
 * is static, so tests run one at a time.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Heyzap;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

//each test builds the example's menu scene on empty prefs of its own and clicks as its buttons do
public class MenuTests {

	UIManager ui;

	/// <summary>
	/// xUnit builds a new instance for every test, so each test gets its own fresh scene.
	/// </summary>
	public MenuTests () {
		// Set before Reset, because Reset deletes whatever file PlayerPrefs.file names; this keeps
		// the example's own prefs file out of the tests.
		PlayerPrefs.file = Path.Combine (Path.GetTempPath (), "menu-tests-prefs.txt");
		Engine.Reset ();
		ui = MenuScene.Build ();
	}

	/// <summary>
	/// An event counts as logged only when both analytics recorders saw the same name.
	/// </summary>
	static void Logged (string logEvent) {
		Assert.Contains ("Flurry: " + logEvent, Engine.recorded);
		Assert.Contains ("GameAnalytics: " + logEvent, Engine.recorded);
	}

	/// <summary>
	/// MenuScene.Build creates every portrait disabled, so enabled here means the menu unlocked
	/// that fighter.
	/// </summary>
	static bool Unlocked (GameObject fighter) {
		return fighter.GetComponent<UICharSelectionPortrait> ().enabled;
	}

	[Fact]
	public void Start_RestoresTheSavedRunAndHidesScreens () {
		PlayerPrefs.SetInt ("TotalStars", 120);
		PlayerPrefs.SetInt ("PlayerPurchasedNo_2", 2);
		PlayerPrefs.SetInt ("PlayerPurchasedNo_3", 1);//not its own index: unlocks nothing
		PlayerPrefs.SetInt ("LastSelectedPlayer", 2);
		Engine.StartScene ();

		Assert.Equal ("120", ui.totalRewardTxt.text);
		// PlayerPurchasedNo_2 = 2 matches its index, so fighter 2 unlocks; fighter 0 is expected
		// unlocked with no pref at all, and each buy button is the reverse.
		Assert.Equal (new[] { true, false, true, false }, ui.totalPlayerToBuy.Select (Unlocked));
		Assert.Equal (new[] { false, true, false, true }, ui.buyplayerBtns.Select (b => b.activeSelf));
		CharSelection charSel = Object.FindObjectOfType<CharSelection> ();
		Assert.Equal (new[] { false, false, true, false }, charSel.menuPlayers.Select (p => p.activeSelf));
		Assert.True (charSel.knockOutPlayers [2].activeSelf);
		Assert.Same (ui.totalPlayerToBuy [2].GetComponent<UICharSelectionPortrait> ().PlayerPrefab, charSel.selectedPlayerPrefab);
		Assert.Contains ("AudioSource.Play: MenuMusic", Engine.recorded);
		Assert.All (ui.UIMenus, m => Assert.False (m.UI_Gameobject.activeSelf));
	}

	[Fact]
	public void BuyPlayer_WithEnoughStarsUnlocksSavesAndLogs () {
		// 250 stars against fighter 1's price of 200 from totalPrizesOfPlyrs leaves 50.
		PlayerPrefs.SetInt ("TotalStars", 250);
		Engine.StartScene ();
		ui.buyPlayerNum (1);

		Assert.True (Unlocked (ui.totalPlayerToBuy [1]));
		Assert.False (ui.buyplayerBtns [1].activeSelf);
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalStars"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PlayerPurchasedNo_1"));
		Assert.Equal ("50", ui.totalRewardTxt.text);
		Assert.True (ui.succesFulPurchased.activeSelf);
		Logged ("ButtonHit_PurchasPlayer");
		ui.Purchased_Off ();
		Assert.False (ui.succesFulPurchased.activeSelf);
	}

	[Fact]
	public void BuyPlayer_WithTooFewStarsOnlyOpensTheNoCashPanel () {
		PlayerPrefs.SetInt ("TotalStars", 199);
		Engine.StartScene ();
		ui.buyPlayerNum (1);

		Assert.True (ui.noCashPanel.activeSelf);
		Assert.False (Unlocked (ui.totalPlayerToBuy [1]));
		Assert.True (ui.buyplayerBtns [1].activeSelf);
		Assert.Equal (199, PlayerPrefs.GetInt ("TotalStars"));
		Assert.Equal ("199", ui.totalRewardTxt.text);
		Assert.False (ui.succesFulPurchased.activeSelf);
		ui.NoCashPanel_Off ();
		Assert.False (ui.noCashPanel.activeSelf);
	}

	[Fact]
	public void RewardedAd_WatchedAddsStarsSkippedAddsNoneUnloadedSaysSo () {
		PlayerPrefs.SetInt ("TotalStars", 150);
		Engine.StartScene ();
		ui.RewardOnAdWatch ();
		HZIncentivizedAd.Close (true);
		// Watching to the end grants 100: 150 becomes 250.
		Assert.Equal (250, PlayerPrefs.GetInt ("TotalStars"));
		// 0.02 s is exactly one 20 ms frame, so Update runs once.
		Engine.Wait (0.02f);//Update refreshes the cash the shop checks
		ui.buyPlayerNum (1);
		Assert.True (Unlocked (ui.totalPlayerToBuy [1]));

		HZIncentivizedAd.Fetch ();
		ui.RewardOnAdWatch ();
		// Closing early grants nothing, so the total stays at 50.
		HZIncentivizedAd.Close (false);
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalStars"));

		ui.RewardOnAdWatch ();//the fetched ad is used up
		Assert.True (ui.adsNotLoaded.activeSelf);
		ui.AdsNotLoaded_Off ();
		Assert.False (ui.adsNotLoaded.activeSelf);
	}

	[Fact]
	public void ShowMenu_ShowsTheLastScreenOfThatNameAndCloseMenuClosesAll () {
		GameObject secondShop = new GameObject ("SecondShopScreen");
		// Gives two screens the name Shop, at indices 2 and 3.
		ui.UIMenus = ui.UIMenus.Append (new UI_Screen { UI_Name = "Shop", UI_Gameobject = secondShop }).ToArray ();
		Engine.StartScene ();
		GameObject[] screens = ui.UIMenus.Select (m => m.UI_Gameobject).ToArray ();

		ui.ShowMenu ("Settings");
		ui.ShowMenu ("Shop", false);
		// With false the open Settings screen stays, and of the two Shop screens only the later,
		// index 3, opens.
		Assert.Equal (new[] { false, true, false, true }, screens.Select (s => s.activeSelf));
		ui.ShowMenu ("Unknown", false);
		Assert.Equal (new[] { false, true, false, true }, screens.Select (s => s.activeSelf));
		ui.ShowMenu ("MainMenu");
		Assert.Equal (new[] { true, false, false, false }, screens.Select (s => s.activeSelf));

		// CloseMenu must hide both Shop screens, not only the one ShowMenu would pick.
		screens [2].SetActive (true);
		screens [3].SetActive (true);
		ui.CloseMenu ("Shop");
		Assert.Equal (new[] { true, false, false, false }, screens.Select (s => s.activeSelf));
	}

	[Fact]
	public void CharPanel_OpensOverTheMainMenuPanelAndCloses () {
		Engine.StartScene ();
		// FindObjectOfType only searches active objects, so this relies on CharSelection's object
		// being active.
		GameObject mainMenuPanel = Object.FindObjectOfType<CharSelection> ().mainMenuPanel;
		ui.CharPanel ();
		Assert.True (ui.charSel_panel.activeSelf);
		Assert.False (mainMenuPanel.activeSelf);
		ui.CharPanel_Off ();
		Assert.False (ui.charSel_panel.activeSelf);
		Assert.True (mainMenuPanel.activeSelf);
	}

	[Fact]
	public void AnimationHandler_ShowsBothFightersThenLoadsTheGame () {
		PlayerPrefs.SetInt ("LastSelectedPlayer", 1);
		// SelectedLevel is static and Engine.Reset does not restore it, so 3 carries into later
		// tests.
		LevelController.SelectedLevel = 3;
		Engine.StartScene ();
		ui.Animation_Handler ();

		// 3 s is 150 frames; by then fighter 1's entrance anim is on.
		Engine.Wait (3f);
		Assert.True (ui.enablePlayer_1_anim [1].activeSelf);
		Engine.Wait (6f);
		Assert.False (ui.enablePlayer_1_anim [1].activeSelf);
		Assert.Equal (new[] { false, false, true, false }, ui.enablePlayer_2_anim.Select (a => a.activeSelf));
		Assert.DoesNotContain ("LoadLevelAsync: Game", Engine.recorded);
		Engine.Wait (4f);
		Assert.Equal (new[] { false, true, false, false }, ui.player_1_img.Select (i => i.activeSelf));
		Assert.Equal (new[] { false, false, true, false }, ui.player_2_img.Select (i => i.activeSelf));
		Assert.False (Object.FindObjectOfType<CharSelection> ().mainMenuPanel.activeSelf);
		Assert.Contains ("LoadLevelAsync: Game", Engine.recorded);
	}

	[Fact]
	public void NewGameButtons_RotateEveryFiveSecondsAndWrap () {
		// NewGameButtons is private, so the array is read by reflection; only index 0 starts
		// active.
		GameObject[] buttons = (GameObject[])typeof (UIManager).GetField ("NewGameButtons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (ui);
		Engine.StartScene ();
		// Each 5 s wait moves the shown button on by one, and after index 3 it wraps to 0.
		foreach (int shown in new[] { 1, 2, 3, 0 }) {
			Engine.Wait (5f);
			Assert.Equal (buttons.Select ((b, i) => i == shown), buttons.Select (b => b.activeSelf));
		}
	}

	[Fact]
	public void GameLinks_OpenTheirAddressesAndLog () {
		Engine.StartScene ();
		ui.Game_1_Link ();
		ui.Game_2_Link ();
		ui.Game_3_Link ();
		ui.Game_4_Link ();

		Assert.Equal (new[] { "one", "two", "three", "four" }.Select (g => "OpenURL: https://play.google.com/store/apps/details?id=com.example.game" + g),
			Engine.recorded.Where (r => r.StartsWith ("OpenURL")));
		Logged ("ButtonHit_LadderMatchGame");
		Logged ("ButtonHit_CageWrestlingGame");
		Logged ("ButtonHit_WorldTagRingBattleGame");
	}

	[Fact]
	public void MainMenu_LoadsCharacterSelectionAndLogs () {
		Engine.StartScene ();
		ui.MainMenu_ ();
		Assert.Contains ("LoadLevel: CharacterSelection", Engine.recorded);
		Logged ("ButtonHit_CharacterSelection");
	}

	[Fact]
	public void Analytics_SecondManagerDestroysItselfAndTheMenuLoadsAfterTwoSeconds () {
		Engine.StartScene ();
		GVAnalyticsManager first = GVAnalyticsManager.Instance;
		// The scene is started, so AddComponent runs Awake at once; the asserts expect the whole
		// new GameObject destroyed and the first Instance kept.
		GameObject second = new GameObject ("SecondAnalytics");
		second.AddComponent<GVAnalyticsManager> ();
		Assert.False (second);
		Assert.True (first);
		Assert.Same (first, GVAnalyticsManager.Instance);

		// The load is expected at exactly 2000 ms: 1.9 s leaves the clock at 1900 ms and the next
		// 0.1 s adds five 20 ms frames.
		Engine.Wait (1.9f);
		Assert.DoesNotContain ("LoadLevel: CharacterSelection", Engine.recorded);
		Engine.Wait (0.1f);
		Assert.Contains ("LoadLevel: CharacterSelection", Engine.recorded);
	}
}
