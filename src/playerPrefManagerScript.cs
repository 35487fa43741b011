/*
 * Persists game progress through Unity PlayerPrefs: one int per level for levels 1 to 10, the
 * level the player selected, a play counter and a float music sensitivity. Each getter and setter
 * is a thin wrapper over a fixed key, and levelSetter and levelGetter route a level number to the
 * matching pair. Awake seeds first-run defaults so level 1 reads as nonzero and sensitivity starts
 * at 1. PlayerPrefs values persist across sessions, so every instance of this component reads and
 * writes the same shared store.
 */
using UnityEngine;

public class playerPrefManagerScript : MonoBehaviour {

	//boolean state or check string values for your saves.
	static string Level1 = "Level1";
	static string Level2 = "Level2";
	static string Level3 = "Level3";
	static string Level4 = "Level4";
	static string Level5 = "Level5";
	static string Level6 = "Level6";
	static string Level7 = "Level7";
	static string Level8 = "Level8";
	static string Level9 = "Level9";
	static string Level10 = "Level10";
	string LevelSelectedByPlayer = "LevelSelectedByPlayer";
	string totalTimesPlayed = "totalTimesPlayed";
	string MusicSensitivity = "MusicSensitivity";

	//initial unlock foundation.
	void Awake () {
		// PlayerPrefs.GetInt yields 0 for a missing key, so on a fresh install level 1 gets value
		// 1 while the other levels stay 0.
		if (GetLevel1 () == 0) {
			SetLevel1 (1);
		}
		// A zero counter marks the first run: sensitivity is set to 1 and the counter goes from 0
		// to 1, so this block is skipped on later loads.
		if (GettotalTimesPlayed() == 0) {
			setMusicSensitivity (1);
			SettotalTimesPlayed ();
		}
	}

	public void setMusicSensitivity (float input) {
		PlayerPrefs.SetFloat (MusicSensitivity, input);
	}
	public float getMusicSensitivity () {
		// Returns 0f if the key was never written; Awake writes 1 on the first run.
		return PlayerPrefs.GetFloat (MusicSensitivity);
	}

	public void levelSetter (int state, int check) {
		// A state outside 1 to 10 matches no case, so the call writes nothing.
		switch (state) {
		//set a play stamp on your levels.
		case 1: SetLevel1 (check); break;
		case 2: SetLevel2 (check); break;
		case 3: SetLevel3 (check); break;
		case 4: SetLevel4 (check); break;
		case 5: SetLevel5 (check); break;
		case 6: SetLevel6 (check); break;
		case 7: SetLevel7 (check); break;
		case 8: SetLevel8 (check); break;
		case 9: SetLevel9 (check); break;
		case 10:SetLevel10(check); break;
		}
	}
	public int levelGetter (int state) { 
		switch (state) {
		//get a play stamp on your levels.
		case 1: return GetLevel1 ();
		case 2: return GetLevel2 ();
		case 3: return GetLevel3 ();
		case 4: return GetLevel4 ();
		case 5: return GetLevel5 ();
		case 6: return GetLevel6 ();
		case 7: return GetLevel7 ();
		case 8: return GetLevel8 ();
		case 9: return GetLevel9 ();
		case 10:return GetLevel10();
		// Out-of-range levels read as 0, the same value an unset level returns.
		default: return 0;
		}
	}

	////////////////////////////////////
	//set a check stamp on your levels.
	////////////////////////////////////

	public void SetLevel1 (int check) {
		PlayerPrefs.SetInt (Level1, check);
	}
	public void SetLevel2 (int check) {
		PlayerPrefs.SetInt (Level2, check);
	}
	public void SetLevel3 (int check) {
		PlayerPrefs.SetInt (Level3, check);
	}
	public void SetLevel4 (int check) {
		PlayerPrefs.SetInt (Level4, check);
	}
	public void SetLevel5 (int check) {
		PlayerPrefs.SetInt (Level5, check);
	}
	public void SetLevel6 (int check) {
		PlayerPrefs.SetInt (Level6, check);
	}
	public void SetLevel7 (int check) {
		PlayerPrefs.SetInt (Level7, check);
	}
	public void SetLevel8 (int check) {
		PlayerPrefs.SetInt (Level8, check);
	}
	public void SetLevel9 (int check) {
		PlayerPrefs.SetInt (Level9, check);
	}
	public void SetLevel10 (int check) {
		PlayerPrefs.SetInt (Level10, check);
	}

	////////////////////////////////////
	//get a check stamp from your levels.
	////////////////////////////////////

	public int GetLevel1 () {
		return PlayerPrefs.GetInt (Level1);
	}
	public int GetLevel2 () {
		return PlayerPrefs.GetInt (Level2);
	}
	public int GetLevel3 () {
		return PlayerPrefs.GetInt (Level3);
	}
	public int GetLevel4 () {
		return PlayerPrefs.GetInt (Level4);
	}
	public int GetLevel5 () {
		return PlayerPrefs.GetInt (Level5);
	}
	public int GetLevel6 () {
		return PlayerPrefs.GetInt (Level6);
	}
	public int GetLevel7 () {
		return PlayerPrefs.GetInt (Level7);
	}
	public int GetLevel8 () {
		return PlayerPrefs.GetInt (Level8);
	}
	public int GetLevel9 () {
		return PlayerPrefs.GetInt (Level9);
	}
	public int GetLevel10 () {
		return PlayerPrefs.GetInt (Level10);
	}

	/////////////////////////
	//LevelSelectedByPlayer
	/////////////////////////
	public void SetLevelSelectedByPlayer (int level) {
		PlayerPrefs.SetInt (LevelSelectedByPlayer, level);
	}
	public int GetLevelSelectedByPlayer () {
		return PlayerPrefs.GetInt (LevelSelectedByPlayer);
	}

	/////////////////////////
	//totalTimesPlayed
	/////////////////////////
	public void SettotalTimesPlayed () {
		// Read-modify-write: a stored 3 becomes 4, and a missing key counts from 0 to 1.
		PlayerPrefs.SetInt (totalTimesPlayed, GettotalTimesPlayed () + 1);
	}
	public int GettotalTimesPlayed () {
		return PlayerPrefs.GetInt (totalTimesPlayed);
	}
}
