/*
 * Lets the player page through levels with arrow buttons, showing each level's sprite and text,
 * and greys out any level whose saved state marks it locked. The current index starts from the
 * saved selection and moves only inside the array bounds. Each move refreshes the arrows and then
 * calls checkLevelIsOpen. The last index is shown as a support page with a rate-us button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelectionMenu : MonoBehaviour
{
	public Sprite[] levelImage;
	public string[] LevelText;

	public Image levelImageHolder;

	public Image LeftArrow;//back
	public Image RightArrow;//forward

	public Image lockImage;

	public Text LevelTextHolder;

	public Image loadSlide;

	public Transform LoadingMenu;

	public Transform PlayButton;

	/// <summary>
	/// Index into both levelImage and LevelText, so the two arrays must be the same length.
	/// </summary>
	private int count = 0;
	private int levelOpenCount = 0;
	public playerPrefManagerScript ppms;

	public GoogleAnalyticsV4 GA;

    public Sprite levelSupportImage;
    public string LevelSupportText;
	public Transform RateUsDialog;
	public Transform rateusButton;

	private soundManagerScript SMS;
	public AudioClip clickSound;

	private Color temp;

	public void ActivateRateUsDialog()
    {
		playClickSound();
		GA.LogEvent("Good Game Review", "Review", "Interacted With", 1);
		if (RateUsDialog.gameObject.activeSelf)
		{
			RateUsDialog.gameObject.SetActive(false);
		}
		else
		{
			RateUsDialog.gameObject.SetActive(true);
		}
	}

	public void ReviewUrl()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}

	void playClickSound()
	{
		SMS.PlaySound(clickSound);
	}

	void Start()
	{
		// The saved index is used unchecked, so it must be below levelImage.Length or the sprite
		// lookup below throws.
		count = ppms.GetLevelSelectedByPlayer();
		checkLevelIsOpen(count);
		if (count == 0)
		{
			LeftArrow.gameObject.SetActive(false);
		}
		else if (count == levelImage.Length - 1)
		{
			RightArrow.gameObject.SetActive(false);
		}
		
		levelImageHolder.sprite = levelImage[count];
		LevelTextHolder.text = LevelText[count];

		// SMS is assigned only here, so any click handler that plays a sound fails if it runs
		// before Start.
		SMS = GameObject.Find("SoundManager").GetComponent<soundManagerScript>();
		SMS.Call();
	}

	public void startLevel(int index)
	{
		// Saved state is read with a one-based level number, so index 0 asks for level 1. A state
		// of 0 means locked, and nothing happens. The scene to load comes from index, not from
		// count.
		if (ppms.levelGetter(count + 1) != 0)
		{
			ppms.SetLevelSelectedByPlayer(count);
			GA.LogEvent("LevelSelected", "level " + count, "Clicked", 2);
			LoadingMenu.gameObject.SetActive(true);
			StartCoroutine(AsyncLoading(index));
		}
	}

	public void BackLevel()
	{
		playClickSound();
		// The index moves only while it is above 0, but arrow visibility is recomputed either way.
		if (count != 0)
	    {
			count -= 1;
			levelImageHolder.sprite = levelImage[count];
			LevelTextHolder.text = LevelText[count];
		}

		if(count == 0)
		{
			LeftArrow.gameObject.SetActive(false);
		}
		else
		{
			LeftArrow.gameObject.SetActive(true);
		}

		if (count == levelImage.Length - 1)
		{
			RightArrow.gameObject.SetActive(false);
		}
		else
		{
			RightArrow.gameObject.SetActive(true);
		}

		checkLevelIsOpen(count);

    }

	public void ForwardLevel()
	{
		playClickSound();
		if (count != levelImage.Length-1)
		{
			count += 1;
			levelImageHolder.sprite = levelImage[count];
			LevelTextHolder.text = LevelText[count];
		}

		if (count == levelImage.Length - 1)
		{
			RightArrow.gameObject.SetActive(false);
		}
		else
		{
			RightArrow.gameObject.SetActive(true);
		}

		if (count == 0)
		{
			LeftArrow.gameObject.SetActive(false);
		}
		else
		{
			LeftArrow.gameObject.SetActive(true);
		}

		checkLevelIsOpen(count);

		// On the last index this overrides what checkLevelIsOpen just set. It shows the support
		// sprite and text, hides the lock and play button, and shows rate-us.
		if (count == levelImage.Length - 1)
        {
			levelImageHolder.sprite = levelSupportImage;
			LevelTextHolder.text = LevelSupportText;
			lockImage.gameObject.SetActive(false);
			levelImageHolder.color = Color.white;
			rateusButton.gameObject.SetActive(true);
			PlayButton.gameObject.SetActive(false);
		}
	}

	IEnumerator AsyncLoading(int sceneIndex)
    {
		AsyncOperation async = SceneManager.LoadSceneAsync(sceneIndex);
        while (!async.isDone)
        {
			// Unity reports load progress only up to about 0.9 while the scene waits to activate.
			loadSlide.fillAmount = async.progress;
			yield return null;
        }
    }

	/// <summary>
	/// A state of 0 shows the lock, greys the image and hides play. States 1, 2 and 3 unlock it in
	/// the same way, and any other value leaves the UI as it was.
	/// </summary>
	void checkLevelIsOpen(int level)
    {
		int levelState = ppms.levelGetter(level + 1);

		if(levelState == 0)
        {
			lockImage.gameObject.SetActive(true);
			levelImageHolder.color = Color.gray;
			PlayButton.gameObject.SetActive(false);
			rateusButton.gameObject.SetActive(false);
		}
		else if(levelState == 1)
        {
			lockImage.gameObject.SetActive(false);
			print("LevelState = " + levelState);
			levelImageHolder.color = Color.white;
			PlayButton.gameObject.SetActive(true);
			rateusButton.gameObject.SetActive(false);
		}
		else if(levelState == 2)
        {
			lockImage.gameObject.SetActive(false);
			print("LevelState = " + levelState);
			levelImageHolder.color = Color.white;
			PlayButton.gameObject.SetActive(true);
			rateusButton.gameObject.SetActive(false);
		}
		else if (levelState == 3)
		{
			lockImage.gameObject.SetActive(false);
			print("LevelState = " + levelState);
			levelImageHolder.color = Color.white;
			PlayButton.gameObject.SetActive(true);
			rateusButton.gameObject.SetActive(false);
		}
	}
}
