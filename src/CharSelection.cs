/*
 * Keeps the fighter chosen in the menu: the static selectedPlayerforMenu index, shared by every
 * instance, decides which single entry of menuPlayers or knockOutPlayers stays active.
 */
using UnityEngine;

public class CharSelection : MonoBehaviour {

	public static int selectedPlayerforMenu;

	public GameObject mainMenuPanel;
	public GameObject[] menuPlayers;
	public GameObject[] knockOutPlayers;
	public GameObject selectedPlayerPrefab;//the fighter chosen for the match

	public void SelectedPlayerForMenu () {
		ShowSelected (menuPlayers);
	}

	public void SelectedPlayerForKnockOut () {
		ShowSelected (knockOutPlayers);
	}

	/// <summary>
	/// Index 2 of four gives false, false, true, false; an index outside the array hides them all.
	/// </summary>
	void ShowSelected (GameObject[] players) {
		for (int i = 0; i < players.Length; i++) {
			players [i].SetActive (i == selectedPlayerforMenu);
		}
	}

	public void SelectPlayer (GameObject playerPrefab) {
		selectedPlayerPrefab = playerPrefab;
	}

	public void MainMenuPanel () {
		mainMenuPanel.SetActive (true);
	}

	public void MainMenuPanel_Off () {
		mainMenuPanel.SetActive (false);
	}
}
