// Does Unity's part for the menu scripts: builds the menu scene in code (blank objects, no art),
// starts it through the engine stand-in and plays the clicks typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene {

	static GameObject Obj (string name, bool active = true) {
		GameObject o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	static GameObject[] Objs (string name, int count, bool active = false) {
		return Enumerable.Range (0, count).Select (i => Obj (name + i, active)).ToArray ();
	}

	//the menu scene as the Unity scene holds it, every Inspector field set
	public static UIManager Build () {
		UIManager ui = Obj ("UIManager").AddComponent<UIManager> ();
		ui.UIMenus = new[] { "MainMenu", "Settings", "Shop" }.Select (n => new UI_Screen { UI_Name = n, UI_Gameobject = Obj (n + "Screen") }).ToArray ();
		ui.totalRewardTxt = Obj ("StarText").AddComponent<Text> ();
		ui.charSel_panel = Obj ("CharPanel", false);
		ui.totalPlayerToBuy = Objs ("Fighter", 4, true);
		foreach (GameObject fighter in ui.totalPlayerToBuy) {
			UICharSelectionPortrait portrait = fighter.AddComponent<UICharSelectionPortrait> ();
			portrait.enabled = false;
			portrait.PlayerPrefab = Obj (fighter.name + "Prefab", false);
		}
		ui.buyplayerBtns = Objs ("BuyFighter", 4, true);
		ui.totalPrizesOfPlyrs = new[] { 0, 200, 400, 600 };
		ui.noCashPanel = Obj ("NoCashPanel", false);
		ui.succesFulPurchased = Obj ("PurchasedPanel", false);
		ui.adsNotLoaded = Obj ("AdsNotLoadedPanel", false);
		ui.enablePlayer_1_anim = Objs ("Fighter1Anim", 4);
		ui.enablePlayer_2_anim = Objs ("Fighter2Anim", 4);
		ui.player_1_img = Objs ("Fighter1Img", 4);
		ui.player_2_img = Objs ("Fighter2Img", 4);
		ui.enable_Env_In_Menu = Obj ("MenuEnvironment");
		ui.fadeImgObj = Obj ("FadeImage");
		ui.fadeImg = ui.fadeImgObj.AddComponent<Image> ();
		GameObject[] newGameButtons = Objs ("NewGameButton", 4);
		newGameButtons [0].SetActive (true);
		typeof (UIManager).GetField ("NewGameButtons", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (ui, newGameButtons);

		Obj ("GVAnalyticsManager").AddComponent<GVAnalyticsManager> ();
		GameObject fas = Obj ("FlurryAnalytics");
		fas.tag = "FAS";
		fas.AddComponent<FlurryAnalyticsScript> ();

		CharSelection charSelection = Obj ("CharSelection").AddComponent<CharSelection> ();
		charSelection.mainMenuPanel = Obj ("MainMenuPanel");
		charSelection.menuPlayers = Objs ("MenuFighter", 4);
		charSelection.knockOutPlayers = Objs ("KnockOutFighter", 4);

		SoundController sound = Obj ("SoundController").AddComponent<SoundController> ();
		sound.menuMusic = Obj ("MenuMusic").AddComponent<AudioSource> ();
		sound.buttonClick = Obj ("ButtonClick").AddComponent<AudioSource> ();
		return ui;
	}
}

public static class Program {

	//one line a click: "NAME [ARG]" calls UIManager.NAME, "wait SECONDS" lets game time pass,
	//"ad watched" / "ad skipped" is the viewer closing the rewarded video
	public static void Main () {
		UIManager ui = MenuScene.Build ();
		Engine.StartScene ();
		PrintScreen (ui);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split ((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine ("> " + line.Trim ());
			string arg = words.Length > 1 ? words [1].Trim () : null;
			try {
				if (words [0] == "wait") Engine.Wait (float.Parse (arg, CultureInfo.InvariantCulture));
				else if (words [0] == "ad") Heyzap.HZIncentivizedAd.Close (arg == "watched");
				else Click (ui, words [0], arg);
			} catch (Exception e) {
				Console.WriteLine ("  error: " + (e.InnerException ?? e).Message);
			}
			PrintScreen (ui);
		}
	}

	//as a Unity Button's OnClick: a public method of UIManager with the one argument given, if any
	static void Click (UIManager ui, string name, string arg) {
		MethodInfo method = typeof (UIManager).GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
			.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == (arg == null ? 0 : 1));
		if (method == null) {
			Console.WriteLine ("  no such button: " + name);
			return;
		}
		method.Invoke (ui, arg == null ? null : new[] { Convert.ChangeType (arg, method.GetParameters () [0].ParameterType, CultureInfo.InvariantCulture) });
	}

	//the UI objects hold no behaviour but a Text, Image or portrait; the managers and sounds are left out
	static void PrintScreen (UIManager ui) {
		var shown = Engine.objects.Where (o => o.activeSelf && (o.GetComponent<Behaviour> () == null || o.GetComponent<Text> () || o.GetComponent<Image> () || o.GetComponent<UICharSelectionPortrait> ()));
		Console.WriteLine ("stars: " + ui.totalRewardTxt.text + " | shown: " + string.Join (", ", shown.Select (o => o.name)));
	}
}
