/*
 * Plays menu music and button clicks through two Inspector-set audio sources.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	public AudioSource menuMusic;
	public AudioSource buttonClick;

	public void MenuMusicPlay () {
		menuMusic.Play ();
	}

	public void ButtonClickPlay () {
		buttonClick.Play ();
	}
}
