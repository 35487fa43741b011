/*
 * Runs a timed ring-and-star level. On Awake it places the dolphin, clones the ring and star
 * templates at each listed position, hides the deactivate buttons and starts a one-second timer
 * coroutine. Pickups call RingIncrement and StarIncrement, which update the counters and their
 * labels. Once every ring is passed, Update reports completion to LevelManager after a
 * three-second delay; if the timer reaches LevelTime first, it reports failure instead.
 * gameManagerScript reads the counts back through the getter methods to fill its result menus.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level1Script : MonoBehaviour
{
    int starCount = 0, ringCount = 0;

    [Header("Level Details")]
    public int NoOfStars;
    public float LevelTime;
    public Text NumberOStar, NumberORings;
    public Text timerText;
    public Image timerSlider;
    [Header("Level Assets")]
    public Transform Dolphin;
    public Transform DolphinSpawnPosition;
    public gameManagerScript LevelManager;
    public Transform SpawnRing;
    public Transform[] SpawnRingPositions;
    public Transform Star;
    public Transform[] StarPositions;
    public Transform[] ActivateButtons;
    public Transform[] DeActivateButtons;
    public AudioClip TimeSound;
    /// <summary>
    /// Set once all rings are passed. It stops the timer chain and keeps Update from starting
    /// completion a second time.
    /// </summary>
    bool endCheck;
    float time = 0;
    void Awake()
    {
        NumberOStar.text = "" + starCount + " / " + TotalNumberOfStars();
        NumberORings.text = "" + ringCount + " / " + TotalNumberOfRings();
        Dolphin.transform.position = DolphinSpawnPosition.position;
        Dolphin.transform.rotation = DolphinSpawnPosition.rotation;
        Dolphin.gameObject.SetActive(true);
        foreach (Transform t in SpawnRingPositions)
        {
            GameObject r = Instantiate(SpawnRing.gameObject, t.position, t.rotation);
            r.SetActive(true);

        }

        foreach (Transform t in StarPositions)
        {
            GameObject r = Instantiate(Star.gameObject, t.position, t.rotation);
            r.SetActive(true);
        }
        foreach (Transform t in DeActivateButtons)
        {
            t.gameObject.SetActive(false);
        }
        StartCoroutine(LevelTimerRoute());


    }
    /// <summary>
    /// Each call waits one second, adds one to time, shows the activate buttons again and restarts
    /// itself, so the countdown is a chain of coroutines. With LevelTime 60 and 55 ticks done, the
    /// label shows 5, the fill is 1 - 55/60 ≈ 0.083, and the tick sound plays because 5 &lt; 10.
    /// </summary>
    IEnumerator LevelTimerRoute()
    {
        yield return new WaitForSeconds(1f);
        activateButton(true);
        time++;
        if((LevelTime - time) < 10)
        {
            LevelManager.PlayClip(TimeSound);
        }
        timerText.text = "" + (LevelTime - time);
        float div = time / LevelTime;
        timerSlider.fillAmount = 1 - div;
        if (!endCheck)
        {
            // Failure is reported only on the tick where time equals LevelTime.
            if (time != LevelTime)
            {

                StartCoroutine(LevelTimerRoute());
            }
            else
            {
                activateButton(false);
                LevelManager.LevelFail();
            }
        }


    }

    void Update()
    {
        if (ringCount == SpawnRingPositions.Length && endCheck == false)
        {
            endCheck = true;
            StartCoroutine(LevelCompleteCall());

        }
    }
    IEnumerator LevelCompleteCall()
    {
        yield return new WaitForSeconds(2f);
        activateButton(false);
        yield return new WaitForSeconds(1f);
        LevelManager.LevelComplete();
    }
    public void StarIncrement()
    {
        LevelManager.StarHitSoundEnable();
        starCount++;
        NumberOStar.text = "" + starCount + " / " + TotalNumberOfStars();
    }
    public void RingIncrement()
    {
        LevelManager.RingHitSoundEnable();
        ringCount++;
        NumberORings.text = "" + ringCount + " / " + TotalNumberOfRings();
    }
    public float NumberOfStarGethered()
    {
        return starCount;
    }
    public float TotalNumberOfStars()
    {
        return NoOfStars;
    }
    public float NumberOfRingsGethered()
    {
        return ringCount;
    }
    public float TotalNumberOfRings()
    {
        return SpawnRingPositions.Length;
    }
    public void activateButton(bool c)
    {
        foreach(Transform b in ActivateButtons)
        {
            b.gameObject.SetActive(c);
        }
    }
}
