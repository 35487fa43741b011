/*
 * Drives the main menu and level selection through GameRun command strings such as "click Object
 * method arg" and "wait seconds". It then checks the text log those commands return and the live
 * scene state. Each test starts from a fresh GameRun, or from AtSelection, after which it acts on
 * the LevelSelection object. Assertions match log lines tagged [audio], [analytics], [url] and
 * [app], and Get, Active and Text look objects up by name, so the tests depend on those exact tags
 * and object names.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameRun;

public class MenuTests
{
    [Fact]
    public void MainMenuPlaysIntroLogsScreenAndKeepsOneSoundManager()
    {
        var run = new GameRun();
        Assert.Contains("[audio] SoundManager plays IntroMusic at volume 1", run.Output);
        Assert.Contains("[analytics] screen Main Menu", run.Output);
        var first = Get<soundManagerScript>("SoundManager");
        // startLoading takes the level index that ends up loaded, so this leaves the scene and
        // comes back to it; the assert below requires that the SoundManager from the first start
        // is still the only one.
        run.Run("click MainMenu startLoading 0", "wait 0.2", "click MainMenu startLoading 1", "wait 0.2");
        Assert.Equal(new[] { first }, Object.FindObjectsOfType<soundManagerScript>());
    }

    [Theory]
    [InlineData("ActivateMoreAppDialog", "MoreAppDialog", true)]
    [InlineData("ActivateRateUsDialog", "RateUsDialog", true)]
    [InlineData("ActivateExitDialog", "ExitDialog", false)]
    public void MainMenuDialogsToggle(string method, string dialog, bool logs)
    {
        var run = new GameRun();
        string opened = run.Run("click MainMenu " + method);
        Assert.Contains("[audio] SoundManager plays one shot Click", opened);
        // All three dialogs play a click, but only the more-apps and rate-us dialogs log the
        // MainMenuPlay event; the exit dialog logs nothing.
        Assert.Equal(logs, opened.Contains("[analytics] event MainMenuPlay / Click / Interacted With / 1"));
        Assert.True(Active(dialog));
        // Calling the same method a second time closes the dialog it opened.
        run.Run("click MainMenu " + method);
        Assert.False(Active(dialog));
    }

    [Fact]
    public void StoreLinksOpenAndExitQuits()
    {
        var run = new GameRun();
        string links = run.Run("click MainMenu ReviewUrl", "click MainMenu JumpTrainTanks", "click MainMenu JumpFlipperGhost");
        // Each of the three clicks must write its own store link, so the regex counts matches
        // instead of just checking for one.
        Assert.Equal(3, Regex.Matches(links, @"\[url\] https://play\.google\.com/store/apps/").Count);
        Assert.Contains("[app] the game quits", run.Run("click MainMenu ExitGame"));
        Assert.False(Host.Execute("show"));
    }

    [Fact]
    public void PlayShowsLoadingBarThenLevelSelection()
    {
        var run = new GameRun();
        // 0.04 s is short enough that loading is still under way, so the loading menu shows and
        // the bar is only partly filled; the next 0.1 s lets it finish.
        run.Run("click MainMenu startLoading 1", "wait 0.04");
        Assert.True(Active("LoadingMenu"));
        Assert.True(Get<Image>("LoadingBar").fillAmount > 0);
        run.Run("wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Active("LevelSelection"));
    }

    [Fact]
    public void LevelSelectionShowsTheSavedUnlockedLevel()
    {
        // The selected page index is zero-based: 2 shows "Level 3", and Level3=2 gives that level
        // a nonzero saved value, which counts as unlocked.
        AtSelection("LevelSelectedByPlayer=2", "Level3=2");
        Assert.Equal("Level3", Get<Image>("LevelImage").sprite.name);
        Assert.Equal("Level 3", Text("LevelText"));
        Assert.Equal(Color.white, Get<Image>("LevelImage").color);
        Assert.False(Active("Lock"));
        Assert.True(Active("Play") && Active("LeftArrow") && Active("RightArrow"));
    }

    [Fact]
    public void LockedPageShowsLockAndCannotStart()
    {
        // Index 3 is the Level 4 page, which has no saved value, so it stays locked.
        var run = AtSelection("LevelSelectedByPlayer=3");
        Assert.True(Active("Lock"));
        Assert.Equal(Color.gray, Get<Image>("LevelImage").color);
        Assert.False(Active("Play"));
        // Starting a locked level must do nothing: no LevelSelected event, no loading menu and no
        // scene change.
        string clicked = run.Run("click LevelSelection startLevel 2", "wait 0.2");
        Assert.DoesNotContain("LevelSelected", clicked);
        Assert.False(Active("LoadingMenu"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PagingFollowsLevelsUpToTheSupportPage()
    {
        // With nothing saved, selection opens on the first page, so there is no left arrow.
        var run = AtSelection();
        Assert.False(Active("LeftArrow"));
        Assert.Contains("plays one shot Click", run.Run("click LevelSelection ForwardLevel"));
        Assert.Equal("Level 2", Text("LevelText"));
        // Only level 1 is unlocked on a first start, so the Level 2 page shows the lock.
        Assert.True(Active("Lock") && Active("LeftArrow") && Active("RightArrow"));
        // From page index 1, seven more steps reach index 8, the Support page after Level8; it is
        // the last page, so the right arrow hides.
        run.Run(Enumerable.Repeat("click LevelSelection ForwardLevel", 7).ToArray());
        Assert.Equal("Support", Get<Image>("LevelImage").sprite.name);
        Assert.Equal("Enjoying the game? Rate us", Text("LevelText"));
        Assert.True(Active("RateUs"));
        Assert.False(Active("Play") || Active("Lock") || Active("RightArrow"));
        run.Run("click LevelSelection BackLevel");
        Assert.Equal("Level8", Get<Image>("LevelImage").sprite.name);
        Assert.True(Active("Lock") && Active("RightArrow"));
        Assert.False(Active("RateUs"));
    }

    [Fact]
    public void StartingAnUnlockedLevelSavesItAndOpensTheGame()
    {
        var run = AtSelection("Level2=1");
        string started = run.Run("click LevelSelection ForwardLevel", "click LevelSelection startLevel 2");
        // The event gives the zero-based page ("level 1" for the Level 2 page) and then the level
        // passed to startLevel.
        Assert.Contains("[analytics] event LevelSelected / level 1 / Clicked / 2", started);
        Assert.True(Active("LoadingMenu"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSelectedByPlayer"));
        run.Run("wait 0.2");
        // The loaded level is the startLevel argument, 2, not the saved page index 1.
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectionRateUsTogglesAndOpensReview()
    {
        var run = AtSelection();
        string opened = run.Run("click LevelSelection ActivateRateUsDialog");
        Assert.Contains("plays one shot Click", opened);
        // The rate-us dialog here logs a review event, not the main menu's MainMenuPlay event.
        Assert.Contains("[analytics] event Good Game Review / Review / Interacted With / 1", opened);
        Assert.True(Active("RateUsDialog"));
        Assert.Contains("[url] https://play.google.com/store/apps/dev", run.Run("click LevelSelection ReviewUrl", "click LevelSelection ActivateRateUsDialog"));
        Assert.False(Active("RateUsDialog"));
    }
}
