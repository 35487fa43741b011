/*
 * Persistent singleton audio player: the first instance survives scene loads and starts intro
 * music, duplicates destroy themselves, and mute state is saved under the volume pref.
 */
using UnityEngine;

public class soundManagerScript : MonoBehaviour {
	public AudioClip IntroMusic;
	public AudioClip GameMusic;

	private AudioSource ASM;
	private int CurrentScene;

	public static soundManagerScript Instance { get; private set; }

	void Awake () {
		ASM = GetComponent<AudioSource> ();
			// A stored 0, or no key, means sound on; any other value mutes.
			if (PlayerPrefs.GetInt ("volume") == 0) {
				ASM.volume = 1f;
			} else {
				ASM.volume = 0f;
			}

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad (gameObject);
			ASM.clip = IntroMusic;
			ASM.Play();
		} else {
			Destroy (gameObject);
		}
	}

	public void SetVolume() {
		// Flips between 1 and 0; a stored 1 means muted, matching Awake.
		if (ASM.volume == 1f) { 
			ASM.volume = 0f;
			PlayerPrefs.SetInt ("volume",1);
		} else {
			ASM.volume = 1f;
			PlayerPrefs.SetInt ("volume",0);
		}
	}

	public void Call() {
		// Scenes 0 and 1 get the intro track, scene 2 the game track; others leave playback
		// unchanged.
		if (Application.loadedLevel == 0 || Application.loadedLevel == 1) {
			ASM.clip = IntroMusic;
			ASM.Play ();
		} else if (Application.loadedLevel == 2) {
			ASM.clip = GameMusic;
			ASM.Play ();
		}
	}
		
	public void PlaySound(AudioClip so) {
		ASM.PlayOneShot(so);
	}

	public void PlayBackgroundMusic (AudioClip so) {
		ASM.clip = so;
		ASM.Play ();
	}
}
