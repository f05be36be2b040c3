using UnityEngine;

//enabled once the fighter is unlocked
public class UICharSelectionPortrait : MonoBehaviour {

	public GameObject PlayerPrefab;
}
