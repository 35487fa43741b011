/*
 * Drives the main menu. Buttons toggle the more-apps, rate-us and exit dialogs, open store pages,
 * quit, or load a scene behind a loading panel whose fill image tracks progress. Start must run
 * first, because it finds the sound manager that every dialog toggle uses for its click sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour
{
	public Transform MoreAppDialog;
	public Transform RateUsDialog;
	public Transform ExitDialog;

	public GoogleAnalyticsV4 GA;

	private soundManagerScript SMS;
	public AudioClip clickSound;

	public Image loadSlide;

	public Transform LoadingMenu;

   

    //Start is called before the first frame update
    void Start()
	{
		// The sound manager is found by object name, so a scene with no object called SoundManager
		// throws here.
		SMS = GameObject.Find("SoundManager").GetComponent<soundManagerScript>();
		SMS.Call();
		GA.LogScreen("Main Menu");
	}

	void playClickSound()
	{
		SMS.PlaySound(clickSound);
	}

	public void ReviewUrl()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}

	public void JumpTrainTanks()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.train.vs.tank.shooting");
	}

	public void JumpFlipperGhost()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.FlipperGhost");
	}

	public void ActivateMoreAppDialog()
	{
		playClickSound();
		GA.LogEvent("MainMenuPlay", "Click", "Interacted With", 1);
		// Each click flips the dialog's active state, so the same button both opens and closes it.
		if (MoreAppDialog.gameObject.activeSelf)
		{
			MoreAppDialog.gameObject.SetActive(false);
		}
		else
		{
			MoreAppDialog.gameObject.SetActive(true);
		}
	}

	public void ExitGame()
	{
		Application.Quit();
	}

	public void ActivateRateUsDialog()
	{
		playClickSound();
		GA.LogEvent("MainMenuPlay", "Click", "Interacted With", 1);
		if (RateUsDialog.gameObject.activeSelf)
		{
			RateUsDialog.gameObject.SetActive(false);
		}
		else
		{
			RateUsDialog.gameObject.SetActive(true);
		}
	}

	public void ActivateExitDialog()
	{
		playClickSound();
		if (ExitDialog.gameObject.activeSelf)
		{
			ExitDialog.gameObject.SetActive(false);
		}
		else
		{
			ExitDialog.gameObject.SetActive(true);
		}
	}

	public void startLoading(int sceneIndex)
	{
		// The panel is shown before loading starts, so it is visible while the coroutine polls
		// progress.
		LoadingMenu.gameObject.SetActive(true);
		StartCoroutine(AsyncLoading(sceneIndex));
	}

	IEnumerator AsyncLoading(int sceneIndex)
	{
		AsyncOperation async = SceneManager.LoadSceneAsync(sceneIndex);
		while (!async.isDone)
		{
			// The fill stops near 0.9, because Unity holds progress there until the new scene
			// activates.
			loadSlide.fillAmount = async.progress;
			yield return null;
		}
	}
}
