/*
 * Plays the level scripts through GameRun. Each test opens the game scene at a saved level index
 * and drives it with touch, wait and click commands. It then checks the Text counters, which
 * clones remain, which menus are active, the printed audio and analytics lines, and the
 * PlayerPrefs written on a win or a loss. A level's name is one above its index: index 0 is
 * reported as Level 1, and index 3 opens Level4.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameRun;

public class LevelTests
{
    /// <summary>
    /// FindObjectsOfType skips objects that are inactive in the hierarchy, so this counts only
    /// live, active objects of that name.
    /// </summary>
    static int Count(string name)
    {
        return Object.FindObjectsOfType<GameObject>().Count(o => o.name == name);
    }

    /// <summary>Level 1 with both rings passed and the given number of stars touched, then the win 3 s later.</summary>
    static string WinLevel1(GameRun run, int stars)
    {
        // Each touch of a star clone collects one star; the star test shows one touch removes one
        // of the two.
        for (int i = 0; i < stars; i++)
        {
            run.Run("touch Dolphin Star(Clone)");
        }
        // The ring touches are 1.1 s apart because a second touch 0.5 s after the first does not
        // count again. The final 3.1 s covers the win menu, which appears between 2.9 and 3.1 s
        // after the last ring.
        return run.Run("touch Dolphin RingTrigger", "wait 1.1", "touch Dolphin RingTrigger", "wait 3.1");
    }

    [Fact]
    public void GameSceneOpensTheSavedLevelOnly()
    {
        var run = AtLevel(3);
        // The pattern takes one digit only, so it checks the level objects Level0 to Level9.
        Assert.Equal(new[] { "Level4" }, Object.FindObjectsOfType<GameObject>().Select(o => o.name).Where(n => Regex.IsMatch(n, "^Level[0-9]$")));
        Assert.Contains("[analytics] screen Game Scene", run.Output);
        Assert.Contains("[audio] SoundManager plays GameMusic", run.Output);
    }

    [Fact]
    public void RingLevelCountsRingsAndWins()
    {
        var run = AtLevel(0);
        Assert.Equal(2, Count("Ring(Clone)"));
        Assert.Equal(2, Count("Star(Clone)"));
        // The first ring clone is placed exactly on RingPoint1.
        Assert.Equal(GameObject.Find("RingPoint1").transform.position, GameObject.Find("Ring(Clone)").transform.position);
        Assert.Equal("0 / 2", Text("RingsText"));
        Assert.Equal("0 / 2", Text("StarsText"));
        // The jump button shows only after about 1 s of play.
        Assert.False(Active("JumpButton"));
        run.Run("wait 1");
        Assert.True(Active("JumpButton"));
        Assert.Equal("29", Text("TimerText"));
        // The timer starts at 30 s: after 1 s the text reads 29 and the bar is 29/30 full.
        Near(29f / 30, Get<Image>("TimerBar").fillAmount);
        // Two touches 0.5 s apart count one ring.
        Assert.Contains("plays one shot RingPass", run.Run("touch Dolphin RingTrigger", "wait 0.5", "touch Dolphin RingTrigger"));
        Assert.Equal("1 / 2", Text("RingsText"));
        // The passed ring is still there 0.5 s later, scaled past 1.2.
        Assert.True(GameObject.Find("Ring(Clone)").transform.localScale.x > 1.2f);
        // The last ring is touched 1.1 s after the first ring counted (0.5 + 0.6).
        run.Run("wait 0.6", "touch Dolphin RingTrigger", "wait 2.9");
        Assert.Equal(0, Count("Ring(Clone)"));
        Assert.False(Active("WinRingsMenu"));
        run.Run("wait 0.2");
        // The win menu shows between 2.9 and 3.1 s after the last ring.
        Assert.True(Active("WinRingsMenu"));
    }

    [Fact]
    public void Level2CountsUpDownAndMiddleRings()
    {
        var run = AtLevel(1);
        Assert.Equal("0 / 3", Text("RingsText"));
        run.Run("touch Dolphin RingTrigger", "wait 1.1", "touch Dolphin RingTrigger", "wait 1.1", "touch Dolphin RingTrigger", "wait 3.1");
        Assert.Equal("3 / 3", Text("WinRingsText"));
        Assert.True(Active("WinRingsMenu"));
    }

    [Fact]
    public void VolleyballCountsBallHitsAndWins()
    {
        var run = AtLevel(3);
        string hit = run.Run("touch Dolphin Ball(Clone)", "wait 0.5");
        // A ball hit plays its sound twice, once from the SoundManager and once from the dolphin.
        Assert.Contains("[audio] SoundManager plays one shot BallHit", hit);
        Assert.Contains("[audio] Dolphin plays one shot BallHit", hit);
        // The volleyball level shows its hit count in RingsText, out of 2.
        Assert.Equal("1 / 2", Text("RingsText"));
        Transform ball = GameObject.Find("Ball(Clone)").transform;
        // After 0.5 s the hit ball has risen above 51 and shrunk below 0.8.
        Assert.True(ball.position.y > 51 && ball.localScale.x < 0.8f);
        run.Run("wait 0.6");
        // 1.1 s after the hit, one Ball(Clone) remains.
        Assert.Equal(1, Count("Ball(Clone)"));
        run.Run("touch Dolphin Ball(Clone)", "wait 3.1");
        Assert.True(Active("WinVolleyballMenu"));
        Assert.Equal("2 / 2", Text("WinVolleyballText"));
        // Winning index 3 with no stars writes rating 1 under the next level's key, Level5.
        Assert.Equal(1, PlayerPrefs.GetInt("Level5"));
    }

    [Fact]
    public void FootballCountsAGoalOnceAndWins()
    {
        var run = AtLevel(5);
        Assert.Equal(new Vector3(2.5f, 3, 4), Get<BoxCollider>("Dolphin").size);
        run.Run("touch Football(Clone) Goal");
        Assert.Equal("1 / 1", Text("RingsText"));
        // Disabling the ball's collider on the goal keeps the second touch from scoring, as the
        // unchanged 1 / 1 shows.
        Assert.False(Get<CapsuleCollider>("Football(Clone)").enabled);
        run.Run("wait 0.5", "touch Football(Clone) Goal", "wait 0.6");
        Assert.Equal("1 / 1", Text("RingsText"));
        Transform ball = GameObject.Find("Football(Clone)").transform;
        Assert.True(ball.position.y > 4 && ball.localScale.x < 0.1f);
        run.Run("wait 2");
        // The win menu shows 3.1 s after the goal (0.5 + 0.6 + 2).
        Assert.True(Active("WinFootballMenu"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(3)]
    [InlineData(5)]
    public void StarsCountOnceWithTheirSound(int level)
    {
        var run = AtLevel(level);
        Assert.Contains("[audio] SoundManager plays one shot StarCollect", run.Run("touch Dolphin Star(Clone)"));
        Assert.Equal("1 / 2", Text("StarsText"));
        Assert.Equal(1, Count("Star(Clone)"));
    }

    [Fact]
    public void WinningShowsTheMenuAndSavesTheRating()
    {
        var run = AtLevel(0);
        string won = WinLevel1(run, 1);
        Assert.Contains("[audio] SoundManager plays one shot Win", won);
        Assert.Contains("[analytics] event Level 1 Complete / Rings Collected 2 / 2 / nill / 1", won);
        Assert.Contains("[analytics] event Level 1 Complete / Stars Collected 1 / 2 / nill / 1", won);
        Assert.Equal(1, Get<Image>("WinRingsBar").fillAmount);
        // One of two stars fills the star bar to 0.5.
        Assert.Equal(0.5f, Get<Image>("WinRingsStarBar").fillAmount);
        Assert.Equal("1 / 2", Text("WinRingsStarText"));
        // Winning index 0 writes rating 2 for one star under Level2 and moves
        // LevelSelectedByPlayer on from 0 to 1.
        Assert.Equal(2, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSelectedByPlayer"));
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(2, 3)]
    public void RatingFollowsTheStarsGathered(int stars, int rating)
    {
        WinLevel1(AtLevel(0), stars);
        Assert.Equal(rating, PlayerPrefs.GetInt("Level2"));
    }

    [Fact]
    public void TimeRunningOutFailsTheLevel()
    {
        var run = AtLevel(0);
        // No tick is heard in the first 20.5 s of the 30 s timer.
        Assert.DoesNotContain("TimeTick", run.Run("wait 20.5"));
        string failed = run.Run("wait 10");
        // The last 10 s give exactly 10 ticks, one per second, and then the loss at 0.
        Assert.Equal(10, Regex.Matches(failed, "plays one shot TimeTick").Count);
        Assert.Contains("[audio] SoundManager plays one shot Lose", failed);
        Assert.Contains("[analytics] event Level Fail / Click / Interacted With / 1", failed);
        Assert.Contains("[analytics] event Level 1 Complete / Rings Collected 0 / 2 / nill / 1", failed);
        Assert.True(Active("FailRingsMenu"));
        Assert.Equal("0 / 2", Text("FailRingsText"));
        Assert.Equal("0", Text("TimerText"));
        // A loss writes no rating and leaves the selected level at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelSelectedByPlayer"));
    }

    [Fact]
    public void PauseStopsTimeAndASecondPauseGivesAllBack()
    {
        var run = AtLevel(0);
        run.Run("wait 1.1", "click GameManager PauseGame");
        Assert.True(Active("PauseMenu"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Active("JumpButton"));
        run.Run("axis VerticleDolphin 1", "wait 2");
        // While paused, 2 s of waiting and a forward axis change neither the timer nor the
        // dolphin's z.
        Assert.Equal("29", Text("TimerText"));
        Assert.Equal(0, GameObject.Find("Dolphin").transform.position.z);
        run.Run("axis VerticleDolphin 0", "click GameManager PauseGame", "wait 1");
        Assert.False(Active("PauseMenu"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("JumpButton"));
        // After the second pause, 1 s more of play takes the timer from 29 to 28.
        Assert.Equal("28", Text("TimerText"));
    }

    /// <summary>
    /// Each leave button gives a build index: JumpHome 0, JumpLevel 1, and Restart 2, the game
    /// scene that AtLevel opens.
    /// </summary>
    [Theory]
    [InlineData("JumpHome", 0)]
    [InlineData("JumpLevel", 1)]
    [InlineData("Restart", 2)]
    public void LeavingRunsTimeAgainAndLoads(string method, int buildIndex)
    {
        var run = AtLevel(0);
        run.Run("click GameManager PauseGame", "click GameManager " + method);
        // Leaving from a pause sets the time scale back to 1 before the loading menu shows.
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("LoadingMenu"));
        run.Run("wait 0.2");
        Assert.Equal(buildIndex, Application.loadedLevel);
    }
}
