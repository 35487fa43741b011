using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Drives the football ball level. It uses the same countdown and completion flow as level4Script,
/// and it also resizes the dolphin's collider.
/// </summary>
public class level6FootballScript : MonoBehaviour
{
	//Variables
	[Header("Level Details")]
	public float NoOfBallsToHit;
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

		// Dolphin must carry a BoxCollider, or bc is null and the next line throws. Width and
		// height become 2.5 and 3, and depth is kept.
		BoxCollider bc = Dolphin.gameObject.GetComponent<BoxCollider>();
		bc.size = new Vector3(2.5f, 3f, bc.size.z);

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

	public float TotalNumberOfRings()
	{
		return NoOfBallsToHit;
	}
	#endregion NumberCounter

	/// <summary>
	/// This is a one-second chained countdown. For example, LevelTime 30 with time 12 shows 18 and
	/// fills to 0.6. Setting endCheck stops the chain.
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
			// Whole seconds only; with a fractional LevelTime this branch never reaches LevelFail.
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
	/// The total delay is three seconds, with the controls hidden after the first two.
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
