using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Drives a ring level. It spawns rings and stars, runs a one-second countdown, and reports
/// completion or failure to LevelManager.
/// </summary>
public class level2Script : MonoBehaviour
{
	//Variables
	[Header("Level Details")]
	public float LevelTime;
	//Variables end

	//text feilds specialty in game
	public Text NumberOStar;
	public Text NumberORings;
	public Text timerText;
	public Image timerSlider;

	//Level Entities
	[Header("Level Assets")]
	//main dolphing transform
	public Transform Dolphin;
	//Main dolphing spawnPosition
	public Transform DolphinSpawnPosition;
	//Script of these level
	public gameManagerScript LevelManager;
	//Spawning of the logooping ring
	public Transform SpawnRingUp;
	public Transform SpawnRingDown;
	public Transform SpawnRingMiddle;
	public Transform[] SpawnRingPositionsUp;
	public Transform[] SpawnRingPositionsDown;
	public Transform[] SpawnRingPositionsMiddle;
	//Transform of Star
	public Transform Star;
	//Positions of the stars
	public Transform[] StarPositions;

	//Activatiuon and Deactivating buttons that are present in the level
	public Transform[] ActivateButtons;
	public Transform[] DeActivateButtons;

	//sound
	public AudioClip TimeSound;

	private bool endCheck = false;

	private int starCount = 0;
	private int ringCount = 0;
	private float time = 0;

	// Start is called before the first frame update
	void Start()
	{
		//set initial score and intialize the score
		NumberOStar.text = "" + starCount + " / " + TotalNumberOfStars();
		NumberORings.text = "" + ringCount + " / " + TotalNumberOfRings();

		//Dolphin intialization
		Dolphin.transform.position = DolphinSpawnPosition.position;
		Dolphin.transform.rotation = DolphinSpawnPosition.rotation;
		Dolphin.gameObject.SetActive(true);

		//instantiate ring at assgined positions including level details
		foreach(var RingPosition in SpawnRingPositionsUp)
		{
			// A copy takes the template's active state, so each spawned ring is switched on
			// explicitly.
			GameObject ringUp = Instantiate(SpawnRingUp.gameObject, RingPosition.position, RingPosition.rotation);
			ringUp.SetActive(true);
		}

		foreach (var RingPosition in SpawnRingPositionsDown)
		{
			GameObject ringDown = Instantiate(SpawnRingDown.gameObject, RingPosition.position, RingPosition.rotation);
			ringDown.SetActive(true);
		}

		foreach (var RingPosition in SpawnRingPositionsMiddle)
		{
			GameObject ringMiddle = Instantiate(SpawnRingMiddle.gameObject, RingPosition.position, RingPosition.rotation);
			ringMiddle.SetActive(true);
		}

		//instantiate star at assgined positions including level details
		foreach (var StarPosition in StarPositions)
		{
			GameObject star = Instantiate(Star.gameObject, StarPosition.position, StarPosition.rotation);
			star.SetActive(true);
		}

		//Hide the Buttons
		foreach(var button in DeActivateButtons)
		{
			button.gameObject.SetActive(false);
		}

		//setting time
		StartCoroutine(LevelTimerRoute());
	}

	// Update is called once per frame
	void Update()
	{
		// The level is complete once every spawned ring has been counted; stars are not needed.
		// endCheck lets LevelCompleteCall start only once, although this condition stays true on
		// every later frame.
		if(ringCount == SpawnRingPositionsUp.Length + SpawnRingPositionsDown.Length + SpawnRingPositionsMiddle.Length)
        {
			if (endCheck == false)
			{
				endCheck = true;
				StartCoroutine(LevelCompleteCall());
			}
		}
	}
	//When a star has been collected
	public void StarIncrement()
	{
		//sound
		LevelManager.StarHitSoundEnable();
		//Star increment event
		starCount += 1;
		NumberOStar.text = "" + starCount + " / " + TotalNumberOfStars();
	}

	//Call the ring event when a dolphine hits the ring
	public void RingIncrement()
	{
		//sound
		LevelManager.RingHitSoundEnable();
		//ring increement event
		ringCount += 1;
		NumberORings.text = "" + ringCount + " / " + TotalNumberOfRings();
	}

	#region NumberCounter
	//return number of star
	public float NumberOfStarGethered()
	{
		return starCount;
	}

	public float TotalNumberOfStars()
	{
		return StarPositions.Length;
	}

	public float NumberOfRingsGethered()
	{
		return ringCount;
	}

	public float TotalNumberOfRings()
	{
		return SpawnRingPositionsUp.Length + SpawnRingPositionsDown.Length + SpawnRingPositionsMiddle.Length;
	}
	#endregion NumberCounter

	/// <summary>
	/// Each pass waits one second, adds 1 to time and then starts itself again, so the countdown is
	/// a chain of coroutines. Setting endCheck ends the chain. For example, with LevelTime 60,
	/// after 15 passes the text shows 45 and the fill is 0.75.
	/// </summary>
	IEnumerator LevelTimerRoute()
	{
		yield return new WaitForSeconds(1);
		//activate part time slider so that the user can do controll when they need it
		activateButton(true);
		//advance the timer
		time += 1;
		// With LevelTime 60, the clip plays on every tick from 9 left down to 0.
		if (LevelTime - time < 10)
		{
			LevelManager.PlayClip(TimeSound);
		}
		timerText.text = "" + (LevelTime - time);
		//slider updates
		var alpha = time / LevelTime;
		timerSlider.fillAmount = 1 - alpha;
		if (endCheck == false)
		{
			// time only grows in whole steps of 1, so this equality is met only if LevelTime is a
			// whole number of seconds.
			if (time != LevelTime)
			{
				StartCoroutine(LevelTimerRoute());
			}
			else
			{
				//deactivate controll buttons
				activateButton(false);
				// level failed function animates
				LevelManager.LevelFail();
			}
		}
	}

	/// <summary>
	/// About three seconds pass after the last ring: 2 s, then the controls are hidden, then 1 s
	/// more before LevelComplete.
	/// </summary>
	IEnumerator LevelCompleteCall()
	{
		//if you have comleted
		yield return new WaitForSeconds(2);
		//deactivate controll buttons
		activateButton(false);
		yield return new WaitForSeconds(1);
		LevelManager.LevelComplete();
	}

	public void activateButton(bool c)
	{
		foreach(var a in ActivateButtons)
		{
			a.gameObject.SetActive(c);
		}
	}
}
