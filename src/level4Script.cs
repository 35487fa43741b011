using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Drives a ball level. It works like the ring levels, but the target is the inspector value
/// NoOfBallsToHit.
/// </summary>
public class level4Script : MonoBehaviour
{
	//Variables
	[Header("Level Details")]
	public int NoOfBallsToHit;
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
	//Spawning of the ball
	public Transform SpawnBall;
	public Transform[] SpawnBallPositions;
	//Transform of Star
	public Transform Star;
	//Positions of the stars
	public Transform[] StarPositions;

	//Activatiuon and Deactivating buttons that are present in the level
	public Transform[] ActivateButtons;
	public Transform[] DeActivateButtons;

	public AudioClip TimeSound;

	private bool endCheck = false;

	private int starCount = 0;
	private int BallCount = 0;
	private float time = 0;


	// Start is called before the first frame update
	void Start()
	{
		//set initial score and intialize the score
		NumberOStar.text = "" + starCount + " / " + TotalNumberOfStars();
		NumberORings.text = "" + BallCount + " / " + TotalNumberOfRings();

		//Dolphin intialization
		Dolphin.transform.position = DolphinSpawnPosition.position;
		Dolphin.transform.rotation = DolphinSpawnPosition.rotation;
		Dolphin.gameObject.SetActive(true);

		//instantiate ball at assgined positions including level details
		foreach (var BallPosition in SpawnBallPositions)
		{
			GameObject ball = Instantiate(SpawnBall.gameObject, BallPosition.position, BallPosition.rotation);
			ball.SetActive(true);
		}

		//instantiate star at assgined positions including level details
		foreach (var StarPosition in StarPositions)
		{
			GameObject star = Instantiate(Star.gameObject, StarPosition.position, StarPosition.rotation);
			star.SetActive(true);
		}

		//Hide the Buttons
		foreach (var button in DeActivateButtons)
		{
			button.gameObject.SetActive(false);
		}

		//setting time
		StartCoroutine(LevelTimerRoute());
	}

	// Update is called once per frame
	void Update()
	{
		// The target is not derived from SpawnBallPositions.Length, so the two are kept in step
		// only by hand in the inspector.
		if (BallCount == NoOfBallsToHit)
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

	//call the ball event when a dolphine hits the ball
	public void BallIncrement()
	{
		//sound
		LevelManager.BallHitSoundEnable();
		//ball increement event
		BallCount += 1;
		NumberORings.text = "" + BallCount + " / " + TotalNumberOfRings();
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
		return BallCount;
	}

	/// <summary>
	/// The name is shared with the ring levels. Here it returns the ball target, so the ring label
	/// reads "hits / target".
	/// </summary>
	public float TotalNumberOfRings()
	{
		return NoOfBallsToHit;
	}
	#endregion NumberCounter

	/// <summary>
	/// This is a one-second chained countdown. It stops once endCheck is set, so finishing the
	/// level halts the timer and skips LevelFail.
	/// </summary>
	IEnumerator LevelTimerRoute()
	{
		yield return new WaitForSeconds(1);
		//activate part time slider so that the user can do controll when they need it
		activateButton(true);
		//advance the timer
		time += 1;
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
			// The equality is met only if LevelTime is a whole number, because time rises by
			// exactly 1 each pass.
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
	/// Controls are hidden 2 s after the target is reached, and LevelComplete follows 1 s later.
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
		foreach (var a in ActivateButtons)
		{
			a.gameObject.SetActive(c);
		}
	}
}
