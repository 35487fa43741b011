/*
 * Checks the dolphin's controls in the level at index 0. Each test starts a fresh GameRun there
 * and drives it with axis, hold, release, wait and touch commands through Run. It then reads the
 * dolphin's transform, its Animator flags and which buttons are active. Positions and angles go
 * through Near, so every expected number has a margin of 0.3 either way.
 */
using Cinemachine;
using UnityEngine;
using Xunit;
using static GameRun;

public class DolphinTests
{
    static Transform Dolphin
    {
        get { return GameObject.Find("Dolphin").transform; }
    }

    /// <summary>
    /// The tests read only the speed and Attack flags.
    /// </summary>
    static bool Flag(string name)
    {
        return Get<Animator>("Dolphin").flags[name];
    }

    [Fact]
    public void AxesAndButtonsMoveTheDolphinAlongItsOwnAxes()
    {
        var run = AtLevel(0);
        run.Run("axis VerticleDolphin 1", "wait 1");
        // Forward axis 1 held for 1 s gives about 10 along z, so forward movement runs near 10
        // units per second.
        Near(10, Dolphin.position.z);
        Assert.True(Flag("speed"));
        run.Run("axis VerticleDolphin 0", "axis HorizontalDolphin 1", "wait 1");
        // Sideways movement is slower: 2.5 in the same second.
        Near(2.5f, Dolphin.position.x);
        Assert.True(Flag("speed"));
        run.Run("axis HorizontalDolphin 0", "axis TouchPadHori 1", "wait 1");
        // Turning for 1 s gives about 90 degrees of yaw and leaves the speed flag false.
        Near(90, Dolphin.eulerAngles.y);
        Assert.False(Flag("speed"));
        run.Run("axis TouchPadHori 0", "axis VerticleDolphin 1", "wait 1", "axis VerticleDolphin 0");
        // Facing 90 degrees of yaw, forward now runs along x: 2.5 + 10 = 12.5, while z stays at
        // 10.
        Near(12.5f, Dolphin.position.x);
        Near(10, Dolphin.position.z);
        run.Run("hold UpDolphin", "wait 1", "release UpDolphin");
        Near(40, Dolphin.position.y);
        run.Run("hold DownDolphin", "wait 0.5", "release DownDolphin");
        // Down held for 0.5 s raises y from about 40 to 45, near 10 per second.
        Near(45, Dolphin.position.y);
    }

    [Fact]
    public void HeightIsCappedOutsideALeap()
    {
        var run = AtLevel(0);
        run.Run("hold DownDolphin", "wait 1", "release DownDolphin", "wait 0.02");
        // After 1 s of Down and one more frame, y must end between 53.4 and 53.99.
        Assert.InRange(Dolphin.position.y, 53.4f, 53.99f);
    }

    [Fact]
    public void JumpRisesTenThenFallsFourteen()
    {
        var run = AtLevel(0);
        run.Run("wait 1", "hold JumpDolphin", "wait 0.02", "release JumpDolphin");
        Assert.False(Active("JumpButton"));
        run.Run("wait 1.05");
        Near(60, Dolphin.position.y);
        run.Run("wait 1.2");
        Near(46, Dolphin.position.y);
        Assert.True(Active("JumpButton"));
        Assert.False(Get<DolphinMoveScript>("Dolphin").jumpCheck);
    }

    [Fact]
    public void AttackSetsItsFlagAndHidesItsButtonForASecond()
    {
        var run = AtLevel(0);
        run.Run("wait 1", "hold Attack1Dolphin", "wait 0.02", "release Attack1Dolphin");
        Assert.True(Flag("Attack"));
        Assert.False(Active("AttackButton"));
        run.Run("wait 0.2");
        // A yaw between 90 and 270 means the dolphin has turned to face back.
        Assert.InRange(Dolphin.eulerAngles.y, 90, 270);
        run.Run("wait 0.3");
        // 355 is a pitch of -5, because eulerAngles gives each angle from 0 to 360.
        Near(355, Dolphin.eulerAngles.x);
        run.Run("wait 0.5");
        Assert.False(Flag("Attack"));
        Assert.True(Active("AttackButton"));
    }

    [Fact]
    public void TerrainPushesTheCameraOffset()
    {
        var run = AtLevel(0);
        run.Run("touch CameraTrigger Terrain", "touch Terrain CameraTrigger");
        // The CameraTrigger and Terrain touch each other in both orders, and the camera's follow
        // offset must end at (0, 5, -6).
        Assert.Equal(new Vector3(0, 5, -6), Get<CinemachineTransposer>("Camera").m_FollowOffset);
    }
}
