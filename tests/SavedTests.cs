/*
 * Checks what survives GameRun.Restart and how smaller parts behave: toggling mute, playing clips,
 * seeding and bounding saved levels, and the minimap pieces. Restart returns the new start's log,
 * so the intro music line shows the volume that was loaded at startup.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameRun;

public class SavedTests
{
    [Fact]
    public void MuteSurvivesANewStartBothWays()
    {
        var run = new GameRun();
        // SetVolume switches between 1 and 0, and each value must come back after a restart.
        run.Run("click SoundManager SetVolume");
        Assert.Equal(0, Get<AudioSource>("SoundManager").volume);
        Assert.Contains("[audio] SoundManager plays IntroMusic at volume 0", run.Restart());
        run.Run("click SoundManager SetVolume");
        Assert.Equal(1, Get<AudioSource>("SoundManager").volume);
        Assert.Contains("[audio] SoundManager plays IntroMusic at volume 1", run.Restart());
    }

    [Fact]
    public void BackgroundMusicAndOneShotsPlayTheGivenClip()
    {
        var run = new GameRun();
        var sound = Get<soundManagerScript>("SoundManager");
        var clip = new AudioClip { name = "Theme" };
        sound.PlayBackgroundMusic(clip);
        sound.PlaySound(clip);
        Assert.Contains("[audio] SoundManager plays Theme at volume 1", run.Output);
        Assert.Contains("[audio] SoundManager plays one shot Theme at volume 1", run.Output);
        // PlayBackgroundMusic sets the clip on the source itself, while PlaySound plays it only as
        // a one-shot.
        Assert.Same(clip, Get<AudioSource>("SoundManager").clip);
    }

    [Fact]
    public void FirstStartSeedsProgressAndLaterStartsKeepIt()
    {
        var run = AtSelection();
        var ppms = Get<playerPrefManagerScript>("PlayerPrefManager");
        // A first start seeds level 1, music sensitivity and the play count to 1.
        Assert.Equal(1, ppms.GetLevel1());
        Assert.Equal(1, ppms.getMusicSensitivity());
        Assert.Equal(1, ppms.GettotalTimesPlayed());
        ppms.levelSetter(10, 3);
        ppms.SetLevelSelectedByPlayer(4);
        run.Restart();
        run.Run("click MainMenu startLoading 1", "wait 0.2");
        ppms = Get<playerPrefManagerScript>("PlayerPrefManager");
        // Values set before the restart must survive it, and the play count must still be 1.
        Assert.Equal(1, ppms.GettotalTimesPlayed());
        Assert.Equal(3, ppms.levelGetter(10));
        Assert.Equal(4, ppms.GetLevelSelectedByPlayer());
    }

    [Fact]
    public void LevelNumbersOutsideOneToTenAreIgnored()
    {
        AtSelection();
        var ppms = Get<playerPrefManagerScript>("PlayerPrefManager");
        // Only levels 1 to 10 can be stored, so these calls change nothing; reading them gives 0,
        // as does level 10, which was never set.
        ppms.levelSetter(0, 3);
        ppms.levelSetter(11, 3);
        Assert.Equal(0, ppms.levelGetter(0));
        Assert.Equal(0, ppms.levelGetter(11));
        Assert.Equal(1, ppms.levelGetter(1));
        Assert.Equal(0, ppms.levelGetter(10));
    }

    [Theory]
    [InlineData(200, 100, 50)]
    [InlineData(80, 300, 40)]
    public void MinimapPartsMeasureAndTurn(float width, float height, float radius)
    {
        // This test builds objects by hand without a GameRun, so the engine state is cleared
        // first.
        Engine.Reset();
        var map = new GameObject("InnerMap").AddComponent<InnerMap>();
        ((RectTransform)map.transform).sizeDelta = new Vector2(width, height);
        // The radius is half the shorter side: 200×100 gives 50 and 80×300 gives 40.
        Assert.Equal(radius, map.getMapRadius());
        var arrow = new GameObject("Arrow");
        arrow.AddComponent<Image>();
        arrow.AddComponent<MapArrow>().rotate(Quaternion.Euler(0, 0, 45));
        Near(45, arrow.transform.eulerAngles.z);
        var markers = new GameObject("Markers").AddComponent<MarkerGroup>();
        // The marker group uses its own transform as MarkerGroupRect.
        Assert.Same(markers.transform, markers.MarkerGroupRect);
    }
}
