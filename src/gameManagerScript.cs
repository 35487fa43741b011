/*
 * Coordinates the game scene. On Awake it reads the selected level index from
 * playerPrefManagerScript and activates that entry of Levels; on Start it finds the SoundManager
 * object through which every sound helper plays. Each level script reports back through
 * LevelComplete or LevelFail, which pick the result menu for that level's type, fill its two bars
 * and labels from the level script's getters, and log analytics events; only completion advances
 * the saved level and stores a star rating. PauseGame toggles the time scale and the level's
 * buttons. The jump methods restore the time scale before loading a scene asynchronously behind a
 * loading bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class gameManagerScript : MonoBehaviour
{
    /// <summary>
    /// Analytics component used for the screen log in Awake and for every pause, win and fail
    /// event.
    /// </summary>
    public GoogleAnalyticsV4 GA;
    /// <summary>
    /// Index of the active level. Awake overwrites this default with the saved selection, and every
    /// switch below uses it to pick the level script type.
    /// </summary>
    int LevelNum = 7;
    // all the levels, parent transform
    public Transform[] Levels;
    // game over menu transform
    public Transform winMenuRings, winMenuVallyBall, winMenuFootball, looseMenuRings, looseMenuVallyBall, looseMenuFootball;
    // loading bar paraameters
    public Image winRingSlider, winStarSlider, looseStarSlider, looseRingSlider;
    public Text winRingSliderText, winStarSliderText, looseStarSliderText, looseRingSliderText;
    /// <summary>
    /// Football win and lose bars, filled for levels 6 and 8 from level6FootballScript.
    /// </summary>
    public Image winFootballSlider, winFootballStarSlider, looseFootballStarSlider, looseFootballSlider;
    public Text  winFootballSliderText, winFootballStarSliderText, looseFootballStarSliderText, looseFootballSliderText;
    /// <summary>
    /// Volleyball bars, used by levels 4 and 7 through level4Script.
    /// </summary>
    public Image winVallySlider, winVallyStarSlider, looseVallyStarSlider, looseVallySlider;
    public Text winVallySliderText, winVallyStarSliderText, looseVallyStarSliderText, looseVallySliderText;
    /// <summary>
    /// Its active state is the pause flag that PauseGame toggles.
    /// </summary>
    public Transform PauseMenu;
    // reference to playerpreferences managers
    public playerPrefManagerScript ppms;
    // sound manager
    soundManagerScript SMS;
    /// <summary>
    /// Clips played through SMS by the matching sound helpers below.
    /// </summary>
    public AudioClip ballHit;
    public AudioClip RingPass;
    public AudioClip StarCollect;
    public AudioClip winSound;
    public AudioClip LooseSound;

    /// <summary>
    /// Filled from the async load's progress while a scene change runs.
    /// </summary>
    public Image loadSlide;

    public Transform LoadingMenu;

    void Awake()
    {

        // Levels must hold an entry at the saved index, since the level object is activated by
        // direct indexing.
        LevelNum = ppms.GetLevelSelectedByPlayer();
        Levels[LevelNum].gameObject.SetActive(true);
        GA.LogScreen("Game Scene");
    }

    // Use this for initialization
    void Start()
    {
        // Found by name at runtime, so the scene must contain an object named SoundManager that
        // carries soundManagerScript. Every sound method below depends on this lookup.
        SMS = GameObject.Find("SoundManager").GetComponent<soundManagerScript>();
        SMS.Call();
    }
    /// <summary>
    /// Plays any clip a level hands in, such as Level1Script's countdown tick.
    /// </summary>
    public void PlayClip(AudioClip a)
    {
        SMS.PlaySound(a);
    }
    /// <summary>
    /// Each helper plays a fixed inspector clip through SMS, so all of them need Start to have
    /// found SMS first.
    /// </summary>
    public void RingHitSoundEnable()
    {
        SMS.PlaySound(RingPass);
    }
    public void BallHitSoundEnable()
    {
        SMS.PlaySound(ballHit);
    }
    public void StarHitSoundEnable()
    {
        SMS.PlaySound(StarCollect);
    }
    public void WinSoundEnable()
    {
        SMS.PlaySound(winSound);
    }
    public void LooseSoundEnable()
    {
        SMS.PlaySound(LooseSound);
    }
    /// <summary>
    /// Works as a toggle driven by the pause menu's own active state. Showing the menu sets
    /// timeScale to 0, which freezes scaled time and WaitForSeconds coroutines such as the level
    /// timer, and hides the level buttons; hiding the menu reverses all three.
    /// </summary>
    public void PauseGame()
    {
        GA.LogEvent("Pause","Click","Interacted With",1);
        if (PauseMenu.gameObject.activeSelf)
        {
            // Both branches flip timeScale, the menu and the buttons together, so a second call
            // restores the earlier state.
            Time.timeScale = 1f;
            PauseMenu.gameObject.SetActive(false);
            // DisableLevelButtons passes its flag straight to activateButton, so true here shows
            // the buttons again despite the method's name.
            DisableLevelButtons(true);
        }
        else
        {
            Time.timeScale = 0f;
            PauseMenu.gameObject.SetActive(true);
            DisableLevelButtons(false);

        }
    }

    /// <summary>
    /// Advances the saved level selection by one, then stores a 1–3 star rating from the share of
    /// stars collected. For example, 3 of 10 gives 0.3 and 1 star, 5 of 10 gives 0.5 and 2 stars,
    /// and 9 of 10 gives 3 stars. With a total of zero and no stars collected, the float division
    /// gives NaN, which matches no branch, so no rating is written.
    /// </summary>
    void starCheck(float col,float total)
    {
        ppms.SetLevelSelectedByPlayer(ppms.GetLevelSelectedByPlayer()+1);
        float a = col / total;
        if (a >= 0 && a < 0.4)
        {
            // The first argument is LevelNum + 2, so finishing level index 0 writes its rating
            // under 2.
            ppms.levelSetter(LevelNum + 2, 1);
        }
        else if (a >= 0.4 && a <= 0.8)
        {
            // The exact 0.4 boundary, such as 2 of 5 stars, lands here.
            ppms.levelSetter(LevelNum + 2, 2);
        }
        else if (a >= 0.8)
        {
            // Any ratio above the middle band gives 3 stars, including one over 1 if more stars
            // were counted than the total.
            ppms.levelSetter(LevelNum + 2, 3); 
        }
    }
    /// <summary>
    /// Each case reads the script type that level uses (Level1Script, level2Script, level4Script or
    /// level6FootballScript), shows the matching win menu, and sets both fill bars to collected
    /// over total. A LevelNum outside 0–7 only plays the win sound.
    /// </summary>
    public void LevelComplete()
    {
        WinSoundEnable();
        switch (LevelNum)
        {
            case 0:
        winMenuRings.gameObject.SetActive(true);
        // level one slider config
        Level1Script l = Levels[LevelNum].gameObject.transform.GetComponent<Level1Script>();
        // Both getters return floats, so this is a true ratio: 6 of 8 rings fills the bar to 0.75
        // instead of truncating to 0.
        float div = l.NumberOfRingsGethered() / l.TotalNumberOfRings();
        winRingSlider.fillAmount = div;
        div = l.NumberOfStarGethered() / l.TotalNumberOfStars();
        // Stars are rated against TotalNumberOfStars, which for Level1Script is the inspector's
        // NoOfStars rather than the number of star spawn positions.
        winStarSlider.fillAmount = div;
        winRingSliderText.text = "" + l.NumberOfRingsGethered() + " / " + l.TotalNumberOfRings();
        winStarSliderText.text = "" + l.NumberOfStarGethered() + " / " + l.TotalNumberOfStars();
        // google analytics
        GA.LogEvent("Level 1 Complete", "Rings Collected " + winRingSliderText.text, "nill", 1);
        GA.LogEvent("Level 1 Complete", "Stars Collected " + winStarSliderText.text, "nill", 1);
        // change Level key in ppms
        starCheck(l.NumberOfStarGethered(), l.TotalNumberOfStars());
                break;
            // Levels 2, 3 and 5 share level2Script and the ring menu, so cases 1, 2 and 4 differ
            // only in the level number they log.
            case 1:
                // level two complete
                winMenuRings.gameObject.SetActive(true);
                // level two slider
                level2Script l2 = Levels[LevelNum].gameObject.transform.GetComponent<level2Script>();
                float div2 = l2.NumberOfRingsGethered() / l2.TotalNumberOfRings();
                winRingSlider.fillAmount = div2;
                div2 = l2.NumberOfStarGethered() / l2.TotalNumberOfStars();
                winStarSlider.fillAmount = div2;
                winRingSliderText.text = "" + l2.NumberOfRingsGethered() + " / " + l2.TotalNumberOfRings();
                winStarSliderText.text = "" + l2.NumberOfStarGethered() + " / " + l2.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 2 Complete", "Rings Collected " + winRingSliderText.text, "nill", 1);
                GA.LogEvent("Level 2 Complete", "Stars Collected " + winStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l2.NumberOfStarGethered(), l2.TotalNumberOfStars());

                break;
            case 2:
                // level three complete
                winMenuRings.gameObject.SetActive(true);
                // level three slider
                level2Script l3 = Levels[LevelNum].gameObject.transform.GetComponent<level2Script>();
                float div3 = l3.NumberOfRingsGethered() / l3.TotalNumberOfRings();
                winRingSlider.fillAmount = div3;
                div3 = l3.NumberOfStarGethered() / l3.TotalNumberOfStars();
                winStarSlider.fillAmount = div3;
                winRingSliderText.text = "" + l3.NumberOfRingsGethered() + " / " + l3.TotalNumberOfRings();
                winStarSliderText.text = "" + l3.NumberOfStarGethered() + " / " + l3.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 3 Complete", "Rings Collected " + winRingSliderText.text, "nill", 1);
                GA.LogEvent("Level 3 Complete", "Stars Collected " + winStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l3.NumberOfStarGethered(), l3.TotalNumberOfStars());

                break;
            // Levels 4 and 7 use level4Script with the volleyball menu and sliders; its ring
            // getters are shown there as the volleyball count.
            case 3:
                winMenuVallyBall.gameObject.SetActive(true);
                // level four slider config
                level4Script l4 = Levels[LevelNum].gameObject.transform.GetComponent<level4Script>();
                float div4 = l4.NumberOfRingsGethered() / l4.TotalNumberOfRings();
                winVallySlider.fillAmount = div4;
                div4 = l4.NumberOfStarGethered() / l4.TotalNumberOfStars();
                winVallyStarSlider.fillAmount = div4;
                winVallySliderText.text = "" + l4.NumberOfRingsGethered() + " / " + l4.TotalNumberOfRings();
                winVallyStarSliderText.text = "" + l4.NumberOfStarGethered() + " / " + l4.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 4 Complete", "VallyBall Collected " + winVallySliderText.text, "nill", 1);
                GA.LogEvent("Level 4 Complete", "Stars Collected " + winVallyStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l4.NumberOfStarGethered(), l4.TotalNumberOfStars());

                break;
            case 4:
                // level five complete
                winMenuRings.gameObject.SetActive(true);
                // level five slider
                level2Script l5 = Levels[LevelNum].gameObject.transform.GetComponent<level2Script>();
                float div5 = l5.NumberOfRingsGethered() / l5.TotalNumberOfRings();
                winRingSlider.fillAmount = div5;
                div5 = l5.NumberOfStarGethered() / l5.TotalNumberOfStars();
                winStarSlider.fillAmount = div5;
                winRingSliderText.text = "" + l5.NumberOfRingsGethered() + " / " + l5.TotalNumberOfRings();
                winStarSliderText.text = "" + l5.NumberOfStarGethered() + " / " + l5.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 5 Complete", "Rings Collected " + winRingSliderText.text, "nill", 1);
                GA.LogEvent("Level 5 Complete", "RStars Collected " + winStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l5.NumberOfStarGethered(), l5.TotalNumberOfStars());

                break;
            // Levels 6 and 8 use level6FootballScript, whose ring getters feed the football bar
            // and label.
            case 5:
                // level six complete
                winMenuFootball.gameObject.SetActive(true);
                // level six slider
                level6FootballScript l6 = Levels[LevelNum].gameObject.transform.GetComponent<level6FootballScript>();
                float div6 = l6.NumberOfRingsGethered() / l6.TotalNumberOfRings();
                winFootballSlider.fillAmount = div6;
                div6 = l6.NumberOfStarGethered() / l6.TotalNumberOfStars();
                winFootballStarSlider.fillAmount = div6;
                winFootballSliderText.text = "" + l6.NumberOfRingsGethered() + " / " + l6.TotalNumberOfRings();
                winFootballStarSliderText.text = "" + l6.NumberOfStarGethered() + " / " + l6.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 6 Complete", "Football Collected " + winFootballSliderText.text, "nill", 1);
                GA.LogEvent("Level 6 Complete", "Stars Collected " + winFootballStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l6.NumberOfStarGethered(), l6.TotalNumberOfStars());

                break;
            case 6:
                winMenuVallyBall.gameObject.SetActive(true);
                // level seven slider config
                level4Script l7 = Levels[LevelNum].gameObject.transform.GetComponent<level4Script>();
                float div7 = l7.NumberOfRingsGethered() / l7.TotalNumberOfRings();
                winVallySlider.fillAmount = div7;
                div7 = l7.NumberOfStarGethered() / l7.TotalNumberOfStars();
                winVallyStarSlider.fillAmount = div7;
                winVallySliderText.text = "" + l7.NumberOfRingsGethered() + " / " + l7.TotalNumberOfRings();
                winVallyStarSliderText.text = "" + l7.NumberOfStarGethered() + " / " + l7.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 7 Complete", "VallyBall Collected " + winVallySliderText.text, "nill", 1);
                GA.LogEvent("Level 7 Complete", "Stars Collected " + winVallyStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l7.NumberOfStarGethered(), l7.TotalNumberOfStars());

                break;
            // This is the last index handled. A new level needs a case here, in LevelFail and in
            // DisableLevelButtons, each with the same script type.
            case 7:
                // level eight complete
                winMenuFootball.gameObject.SetActive(true);
                // level eight slider
                level6FootballScript l8 = Levels[LevelNum].gameObject.transform.GetComponent<level6FootballScript>();
                float div8 = l8.NumberOfRingsGethered() / l8.TotalNumberOfRings();
                winFootballSlider.fillAmount = div8;
                div8 = l8.NumberOfStarGethered() / l8.TotalNumberOfStars();
                winFootballStarSlider.fillAmount = div8;
                winFootballSliderText.text = "" + l8.NumberOfRingsGethered() + " / " + l8.TotalNumberOfRings();
                winFootballStarSliderText.text = "" + l8.NumberOfStarGethered() + " / " + l8.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 8 Complete", "Football Collected " + winFootballSliderText.text, "nill", 1);
                GA.LogEvent("Level 8 Complete", "Stars Collected " + winFootballStarSliderText.text, "nill", 1);
                // change Level key in ppms
                starCheck(l8.NumberOfStarGethered(), l8.TotalNumberOfStars());

                break;
        }
    }
    /// <summary>
    /// JumpHome, JumpLevel and Restart differ only in the build index they pass (0, 1 and 2). Each
    /// first restores timeScale to 1, because the time scale is global and leaving from the pause
    /// menu would otherwise carry a frozen time scale into the next scene.
    /// </summary>
    public void JumpHome()
    {
        Time.timeScale = 1f;
        startLoading(0);
    }
    public void JumpLevel()
    {
        Time.timeScale = 1f;
        startLoading(1);
    }
    public void Restart()
    {
        Time.timeScale = 1f;
        // Restart loads build index 2, which replays the level only if this scene sits at that
        // index.
        startLoading(2);
    }
    /// <summary>
    /// The loading overlay is shown before the load starts, so it covers the scene while the
    /// coroutine runs.
    /// </summary>
    public void startLoading(int sceneIndex)
    {
        LoadingMenu.gameObject.SetActive(true);
        StartCoroutine(AsyncLoading(sceneIndex));
    }
    /// <summary>
    /// Polls the load once per frame and mirrors its progress into loadSlide.
    /// </summary>
    IEnumerator AsyncLoading(int sceneIndex)
    {
        // Single mode replaces the open scenes once loading completes.
        AsyncOperation async = SceneManager.LoadSceneAsync(sceneIndex,LoadSceneMode.Single);
        while(!async.isDone)
        {
            // progress is a 0–1 float, so it maps straight onto fillAmount.
            loadSlide.fillAmount = async.progress;
            yield return null;
        }
    }
    /// <summary>
    /// Mirrors LevelComplete with the lose menus and sliders but never calls starCheck, so the
    /// saved level and star ratings stay unchanged. It logs one generic fail event, then per level
    /// the same "Level N Complete" event names a win uses, with the collected counts.
    /// </summary>
    public void LevelFail() {
        // loose sound
        LooseSoundEnable();
        // use google analytics
        GA.LogEvent("Level Fail", "Click", "Interacted With", 1);
        switch (LevelNum) {
            case 0:
        // activate loose menu
        looseMenuRings.gameObject.SetActive(true);
        // level one slider config
        Level1Script l1 = Levels[LevelNum].gameObject.transform.GetComponent<Level1Script>();
        // Level1Script calls this when its timer runs out, so the counts are whatever was gathered
        // by then; 3 of 8 rings fills the bar to 0.375.
        float div1 = l1.NumberOfRingsGethered() / l1.TotalNumberOfRings();
        looseRingSlider.fillAmount = div1;
        div1 = l1.NumberOfStarGethered() / l1.TotalNumberOfStars();
        looseStarSlider.fillAmount = div1;
        looseRingSliderText.text = "" + l1.NumberOfRingsGethered() + " / " + l1.TotalNumberOfRings();
        looseStarSliderText.text = "" + l1.NumberOfStarGethered() + " / " + l1.TotalNumberOfStars();
        // google analytics
        GA.LogEvent("Level 1 Complete", "Rings Collected " + looseRingSliderText.text, "nill", 1);
        GA.LogEvent("Level 1 Complete", "Stars Collected " + looseStarSliderText.text, "nill", 1);
                break;
            case 1:
                // activate loose menu
                looseMenuRings.gameObject.SetActive(true);
                // level two slider config
                level2Script l2 = Levels[LevelNum].gameObject.transform.GetComponent<level2Script>();
                float div2 = l2.NumberOfRingsGethered() / l2.TotalNumberOfRings();
                looseRingSlider.fillAmount = div2;
                div2 = l2.NumberOfStarGethered() / l2.TotalNumberOfStars();
                looseStarSlider.fillAmount = div2;
                looseRingSliderText.text = "" + l2.NumberOfRingsGethered() + " / " + l2.TotalNumberOfRings();
                looseStarSliderText.text = "" + l2.NumberOfStarGethered() + " / " + l2.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 2 Complete", "Rings Collected " + looseRingSliderText.text, "nill", 1);
                GA.LogEvent("Level 2 Complete", "Stars Collected " + looseStarSliderText.text, "nill", 1);

                break;
            case 2:
                // activate loose menu
                looseMenuRings.gameObject.SetActive(true);
                // level three slider config
                level2Script l3 = Levels[LevelNum].gameObject.transform.GetComponent<level2Script>();
                float div3 = l3.NumberOfRingsGethered() / l3.TotalNumberOfRings();
                looseRingSlider.fillAmount = div3;
                div3 = l3.NumberOfStarGethered() / l3.TotalNumberOfStars();
                looseStarSlider.fillAmount = div3;
                looseRingSliderText.text = "" + l3.NumberOfRingsGethered() + " / " + l3.TotalNumberOfRings();
                looseStarSliderText.text = "" + l3.NumberOfStarGethered() + " / " + l3.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 3 Complete", "Rings Collected " + looseRingSliderText.text, "nill", 1);
                GA.LogEvent("Level 3 Complete", "Stars Collected " + looseStarSliderText.text, "nill", 1);
                break;
            case 3:
                looseMenuVallyBall.gameObject.SetActive(true);
                // level four slider config
                level4Script l4 = Levels[LevelNum].gameObject.transform.GetComponent<level4Script>();
                float div4 = l4.NumberOfRingsGethered() / l4.TotalNumberOfRings();
                looseVallySlider.fillAmount = div4;
                div4 = l4.NumberOfStarGethered() / l4.TotalNumberOfStars();
                looseVallyStarSlider.fillAmount = div4;
                looseVallySliderText.text = "" + l4.NumberOfRingsGethered() + " / " + l4.TotalNumberOfRings();
                looseVallyStarSliderText.text = "" + l4.NumberOfStarGethered() + " / " + l4.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 4 Complete", "VallyBall Collected " + looseVallySliderText.text, "nill", 1);
                GA.LogEvent("Level 4 Complete", "Stars Collected " + looseVallyStarSliderText.text, "nill", 1);
                break;
            case 4:
                // activate loose menu
                looseMenuRings.gameObject.SetActive(true);
                // level five slider
                level2Script l5 = Levels[LevelNum].gameObject.transform.GetComponent<level2Script>();
                float div5 = l5.NumberOfRingsGethered() / l5.TotalNumberOfRings();
                looseRingSlider.fillAmount = div5;
                div5 = l5.NumberOfStarGethered() / l5.TotalNumberOfStars();
                looseStarSlider.fillAmount = div5;
                looseRingSliderText.text = "" + l5.NumberOfRingsGethered() + " / " + l5.TotalNumberOfRings();
                looseStarSliderText.text = "" + l5.NumberOfStarGethered() + " / " + l5.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 5 Complete", "Rings Collected " + looseRingSliderText.text, "nill", 1);
                GA.LogEvent("Level 5 Complete", "Stars Collected " + looseStarSliderText.text, "nill", 1);
                break;
            // Football levels 6 and 8 read level6FootballScript into the football lose sliders.
            case 5:
                looseMenuFootball.gameObject.SetActive(true);
                // level six slider
                level6FootballScript l6 = Levels[LevelNum].gameObject.transform.GetComponent<level6FootballScript>();
                float div6 = l6.NumberOfRingsGethered() / l6.TotalNumberOfRings();
                looseFootballSlider.fillAmount = div6;
                div6 = l6.NumberOfStarGethered() / l6.TotalNumberOfStars();
                looseFootballStarSlider.fillAmount = div6;
                looseFootballSliderText.text = "" + l6.NumberOfRingsGethered() + " / " + l6.TotalNumberOfRings();
                looseFootballStarSliderText.text = "" + l6.NumberOfStarGethered() + " / " + l6.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 6 Complete", "Football Collected " + looseFootballSliderText.text, "nill", 1);
                GA.LogEvent("Level 6 Complete", "Stars Collected " + looseFootballStarSliderText.text, "nill", 1);
                break;
            case 6:
                looseMenuVallyBall.gameObject.SetActive(true);
                // level seven slider config
                level4Script l7 = Levels[LevelNum].gameObject.transform.GetComponent<level4Script>();
                float div7 = l7.NumberOfRingsGethered() / l7.TotalNumberOfRings();
                looseVallySlider.fillAmount = div7;
                div7 = l7.NumberOfStarGethered() / l7.TotalNumberOfStars();
                looseVallyStarSlider.fillAmount = div7;
                looseVallySliderText.text = "" + l7.NumberOfRingsGethered() + " / " + l7.TotalNumberOfRings();
                looseVallyStarSliderText.text = "" + l7.NumberOfStarGethered() + " / " + l7.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 7 Complete", "VallyBall Collected " + looseVallySliderText.text, "nill", 1);
                GA.LogEvent("Level 7 Complete", "Stars Collected " + looseVallyStarSliderText.text, "nill", 1);
                break;
            case 7:
                looseMenuFootball.gameObject.SetActive(true);
                // level eight slider
                level6FootballScript l8 = Levels[LevelNum].gameObject.transform.GetComponent<level6FootballScript>();
                // The ratio rule is the same as on the win path: 2 of 5 balls fills the bar to
                // 0.4.
                float div8 = l8.NumberOfRingsGethered() / l8.TotalNumberOfRings();
                looseFootballSlider.fillAmount = div8;
                div8 = l8.NumberOfStarGethered() / l8.TotalNumberOfStars();
                looseFootballStarSlider.fillAmount = div8;
                looseFootballSliderText.text = "" + l8.NumberOfRingsGethered() + " / " + l8.TotalNumberOfRings();
                looseFootballStarSliderText.text = "" + l8.NumberOfStarGethered() + " / " + l8.TotalNumberOfStars();
                // google analytics
                GA.LogEvent("Level 8 Complete", "Football Collected " + looseFootballSliderText.text, "nill", 1);
                GA.LogEvent("Level 8 Complete", "Stars Collected " + looseFootballStarSliderText.text, "nill", 1);
                break;
        }
    }
    // deactivate or activate the level buttons for clicking purpose 
    public void DisableLevelButtons(bool chec)
    {
        // The script type for each index must match the one LevelComplete and LevelFail use, since
        // GetComponent returns null for a type the level object lacks. true shows the level's
        // ActivateButtons and false hides them, as in Level1Script.
        switch (LevelNum)
        {
            case 0:
                Levels[LevelNum].gameObject.transform.GetComponent<Level1Script>().activateButton(chec);
                break;
            case 1:
                Levels[LevelNum].gameObject.transform.GetComponent<level2Script>().activateButton(chec);

                break;
            case 2:
                Levels[LevelNum].gameObject.transform.GetComponent<level2Script>().activateButton(chec);

                break;
            case 3:
                Levels[LevelNum].gameObject.transform.GetComponent<level4Script>().activateButton(chec);

                break;
            case 4:
                Levels[LevelNum].gameObject.transform.GetComponent<level2Script>().activateButton(chec);

                break;
            case 5:
                Levels[LevelNum].gameObject.transform.GetComponent<level6FootballScript>().activateButton(chec);

                break;
            case 6:
                Levels[LevelNum].gameObject.transform.GetComponent<level4Script>().activateButton(chec);

                break;
            case 7:
                Levels[LevelNum].gameObject.transform.GetComponent<level6FootballScript>().activateButton(chec);

                break;
        }
    }
}
