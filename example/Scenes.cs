// The engine's part for the three scenes: builds in code what each scene would hold, with every public field
// that the scripts read set. Sprites are blank and clips silent; only their names show.
using Cinemachine;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    /// <summary>
    /// Engine.Load calls the builder for a build index after destroying the previous scene's root
    /// objects that are not kept, so each load builds fresh objects.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, MainMenu);
        Engine.RegisterScene(1, LevelSelection);
        Engine.RegisterScene(2, Game);
    }

    /// <summary>
    /// The parent is set before SetActive. An object made with active false is not woken when
    /// Engine.Load wakes the scene's active roots, so its scripts get no Awake at load.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>A UI object: its component makes the transform a RectTransform before the parent is set.</summary>
    static T Ui<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
    {
        // The tag is never set here, so UI objects keep the GameObject default.
        var go = new GameObject(name);
        T c = go.AddComponent<T>();
        go.transform.parent = parent;
        go.SetActive(active);
        return c;
    }

    /// <summary>
    /// Panel takes active before parent, unlike Make and Ui, so Panel("x", false) is an inactive
    /// root. The result is returned as a Transform because the scripts' menu and button fields are
    /// Transforms.
    /// </summary>
    static Transform Panel(string name, bool active = true, Transform parent = null)
    {
        return Ui<Image>(name, parent, active).transform;
    }

    static Image Bar(string name, Transform parent = null)
    {
        // The fill starts at 0, so every loading bar and slider shows empty until a script sets
        // it.
        Image bar = Ui<Image>(name, parent);
        bar.fillAmount = 0;
        return bar;
    }

    static AudioClip Clip(string name)
    {
        // A clip carries only its name, which the audio calls print.
        return new AudioClip { name = name };
    }

    static GoogleAnalyticsV4 Analytics()
    {
        // Each scene builds its own Analytics object, because loading a scene destroys the last
        // scene's roots.
        return Make("Analytics").AddComponent<GoogleAnalyticsV4>();
    }

    static T Collider<T>(GameObject go, bool trigger) where T : Collider, new()
    {
        T c = go.AddComponent<T>();
        // The trigger flag decides what Engine.Touch sends: OnTriggerEnter when either collider is
        // a trigger, OnCollisionEnter when both are solid.
        c.isTrigger = trigger;
        return c;
    }

    static void MainMenu()
    {
        var sound = Make("SoundManager");
        sound.AddComponent<AudioSource>();
        var sms = sound.AddComponent<soundManagerScript>();
        sms.IntroMusic = Clip("IntroMusic");
        sms.GameMusic = Clip("GameMusic");
        var menu = Make("MainMenu").AddComponent<MainMenuScript>();
        menu.GA = Analytics();
        // The dialogs and the loading menu start hidden. The loading bar is a child of the loading
        // menu, so it shows only with the menu.
        menu.MoreAppDialog = Panel("MoreAppDialog", false);
        menu.RateUsDialog = Panel("RateUsDialog", false);
        menu.ExitDialog = Panel("ExitDialog", false);
        menu.LoadingMenu = Panel("LoadingMenu", false);
        menu.loadSlide = Bar("LoadingBar", menu.LoadingMenu);
        menu.clickSound = Clip("Click");
    }

    static void LevelSelection()
    {
        var menu = Make("LevelSelection").AddComponent<LevelSelectionMenu>();
        menu.ppms = Make("PlayerPrefManager").AddComponent<playerPrefManagerScript>();
        menu.GA = Analytics();
        // There are nine pages. For i from 0 to 7 the sprite is "Level1" to "Level8" and the text
        // "Level 1" to "Level 8"; i = 8 gives the ComingSoon sprite and the text "Coming soon".
        menu.levelImage = new Sprite[9];
        menu.LevelText = new string[9];
        for (int i = 0; i < 9; i++)
        {
            menu.levelImage[i] = new Sprite { name = i < 8 ? "Level" + (i + 1) : "ComingSoon" };
            menu.LevelText[i] = i < 8 ? "Level " + (i + 1) : "Coming soon";
        }
        menu.levelImageHolder = Ui<Image>("LevelImage");
        menu.LevelTextHolder = Ui<Text>("LevelText");
        menu.LeftArrow = Ui<Image>("LeftArrow");
        menu.RightArrow = Ui<Image>("RightArrow");
        menu.lockImage = Ui<Image>("Lock");
        menu.PlayButton = Panel("Play");
        menu.rateusButton = Panel("RateUs");
        menu.RateUsDialog = Panel("RateUsDialog", false);
        menu.levelSupportImage = new Sprite { name = "Support" };
        menu.LevelSupportText = "Enjoying the game? Rate us";
        menu.LoadingMenu = Panel("LoadingMenu", false);
        menu.loadSlide = Bar("LoadingBar", menu.LoadingMenu);
        menu.clickSound = Clip("Click");
    }

    /// <summary>
    /// Builds one hidden win or fail panel. For example, the prefix "WinRings" gives the panel
    /// WinRingsMenu with the children WinRingsBar, WinRingsStarBar, WinRingsText and
    /// WinRingsStarText; the out parameters write the four children straight into the game
    /// manager's fields.
    /// </summary>
    static Transform Menu(string name, out Image bar, out Image starBar, out Text count, out Text starCount)
    {
        Transform menu = Panel(name + "Menu", false);
        bar = Bar(name + "Bar", menu);
        starBar = Bar(name + "StarBar", menu);
        count = Ui<Text>(name + "Text", menu);
        starCount = Ui<Text>(name + "StarText", menu);
        return menu;
    }

    static void Game()
    {
        var gm = Make("GameManager").AddComponent<gameManagerScript>();
        gm.ppms = Make("PlayerPrefManager").AddComponent<playerPrefManagerScript>();
        gm.GA = Analytics();
        gm.ballHit = Clip("BallHit");
        gm.RingPass = Clip("RingPass");
        gm.StarCollect = Clip("StarCollect");
        gm.winSound = Clip("Win");
        gm.LooseSound = Clip("Lose");
        // There are six menus in all, one win and one fail menu for each of the rings, volleyball
        // and football kinds.
        gm.winMenuRings = Menu("WinRings", out gm.winRingSlider, out gm.winStarSlider, out gm.winRingSliderText, out gm.winStarSliderText);
        gm.winMenuVallyBall = Menu("WinVolleyball", out gm.winVallySlider, out gm.winVallyStarSlider, out gm.winVallySliderText, out gm.winVallyStarSliderText);
        gm.winMenuFootball = Menu("WinFootball", out gm.winFootballSlider, out gm.winFootballStarSlider, out gm.winFootballSliderText, out gm.winFootballStarSliderText);
        gm.looseMenuRings = Menu("FailRings", out gm.looseRingSlider, out gm.looseStarSlider, out gm.looseRingSliderText, out gm.looseStarSliderText);
        gm.looseMenuVallyBall = Menu("FailVolleyball", out gm.looseVallySlider, out gm.looseVallyStarSlider, out gm.looseVallySliderText, out gm.looseVallyStarSliderText);
        gm.looseMenuFootball = Menu("FailFootball", out gm.looseFootballSlider, out gm.looseFootballStarSlider, out gm.looseFootballSliderText, out gm.looseFootballStarSliderText);
        gm.PauseMenu = Panel("PauseMenu", false);
        gm.LoadingMenu = Panel("LoadingMenu", false);
        gm.loadSlide = Bar("LoadingBar", gm.LoadingMenu);

        // The three controls are shared by every level, through the same array.
        Transform[] controls = { Panel("JumpButton"), Panel("AttackButton"), Panel("Joystick") };
        Text stars = Ui<Text>("StarsText"), rings = Ui<Text>("RingsText"), timer = Ui<Text>("TimerText");
        Image timerBar = Ui<Image>("TimerBar");

        // The dolphin starts inactive and is not woken at load. Its tag is "Dolphin", the tag
        // StarCollectScript checks before it counts a star.
        var dolphin = Make("Dolphin", null, false, "Dolphin");
        var move = dolphin.AddComponent<DolphinMoveScript>();
        move.speed = 10;
        move.rotationSpeed = 90;
        move.ballHitSound = Clip("BallHit");
        move.jumpButton = controls[0];
        move.AttackButton = controls[1];
        dolphin.AddComponent<Animator>();
        dolphin.AddComponent<Rigidbody>();
        dolphin.AddComponent<AudioSource>();
        dolphin.AddComponent<BoxCollider>().size = new Vector3(1, 1, 4);
        var camera = Make("Camera").AddComponent<CinemachineVirtualCamera>();
        // The transposer sits on the same object as the virtual camera, so GetCinemachineComponent
        // finds it through GetComponent.
        camera.gameObject.AddComponent<CinemachineTransposer>().m_FollowOffset = new Vector3(0, 5, -10);
        // This trigger box is a child of the dolphin, so it is woken and destroyed with the
        // dolphin.
        var eye = Make("CameraTrigger", dolphin.transform);
        Collider<BoxCollider>(eye, true);
        eye.AddComponent<DolphinCameraCollisionDetection>().camerass = camera;
        // The terrain is a solid, active root tagged "Terrain", so a touch between it and the
        // solid dolphin gives OnCollisionEnter on both.
        Collider<BoxCollider>(Make("Terrain", null, true, "Terrain"), false);
        var spawn = Make("DolphinSpawn").transform;
        spawn.position = new Vector3(0, 50, 0);

        // Nine slots for eight levels; the loop fills slots 0 to 7, and slot 8 is filled after the
        // loop.
        gm.Levels = new Transform[9];
        for (int i = 0; i < 8; i++)
        {
            var level = Make("Level" + (i + 1), null, false);
            gm.Levels[i] = level.transform;
            // The four level script types share these field names but no declared type, so the
            // common fields below are set through dynamic. A name that a type lacks throws a
            // RuntimeBinderException while the scene builds.
            dynamic script;
            // The index picks the kind of level: 0 is Level1 with rings, 1, 2 and 4 (Level2,
            // Level3, Level5) have up, down and middle rings, 3 and 6 (Level4, Level7) are
            // volleyball, and 5 and 7 (Level6, Level8) are football.
            switch (i)
            {
                case 0:
                    var level1 = level.AddComponent<Level1Script>();
                    level1.SpawnRing = Ring("Ring", level, 0);
                    level1.SpawnRingPositions = Points(level, "RingPoint", 2);
                    level1.NoOfStars = 2;
                    script = level1;
                    break;
                case 1:
                case 2:
                case 4:
                    var level2 = level.AddComponent<level2Script>();
                    level2.SpawnRingUp = Ring("RingUp", level, 1);
                    level2.SpawnRingDown = Ring("RingDown", level, 1);
                    level2.SpawnRingMiddle = Ring("RingMiddle", level, 1);
                    level2.SpawnRingPositionsUp = Points(level, "RingUpPoint", 1);
                    level2.SpawnRingPositionsDown = Points(level, "RingDownPoint", 1);
                    level2.SpawnRingPositionsMiddle = Points(level, "RingMiddlePoint", 1);
                    script = level2;
                    break;
                case 3:
                case 6:
                    var level4 = level.AddComponent<level4Script>();
                    // The ball is an inactive child tagged "Ball", with a solid sphere. Its state
                    // is 3, the same value this level's star gets below.
                    var ball = Make("Ball", level.transform, false, "Ball");
                    Collider<SphereCollider>(ball, false);
                    var hit = ball.AddComponent<ballLevelScript>();
                    hit.LO = level.transform;
                    hit.state = 3;
                    level4.SpawnBall = ball.transform;
                    level4.SpawnBallPositions = Points(level, "BallPoint", 2);
                    level4.NoOfBallsToHit = 2;
                    script = level4;
                    break;
                default:
                    var level6 = level.AddComponent<level6FootballScript>();
                    var football = Make("Football", level.transform, false, "Ball");
                    Collider<CapsuleCollider>(football, false);
                    // The goal is an active child with a solid box. The football itself gets no
                    // script, and the goal's state is 3 here while the star in the same level gets
                    // 5.
                    var goal = Make("Goal", level.transform);
                    Collider<BoxCollider>(goal, false);
                    var score = goal.AddComponent<GoalFootballHitScript>();
                    score.LO = level.transform;
                    score.state = 3;
                    level6.SpawnBall = football.transform;
                    level6.SpawnBallPositions = Points(level, "FootballPoint", 1);
                    level6.NoOfBallsToHit = 1;
                    script = level6;
                    break;
            }
            // Each level gets one inactive star template with a trigger sphere. The star destroys
            // itself when it is collected.
            var star = Make("Star", level.transform, false);
            Collider<SphereCollider>(star, true);
            var pickup = star.AddComponent<StarCollectScript>();
            pickup.LO = level.transform;
            // The state follows the script's type: Level1Script gives 0, level2Script 1,
            // level4Script 3 and level6FootballScript 5. These are the values StarCollectScript
            // switches on to find the script it increments.
            pickup.state = script is Level1Script ? 0 : script is level2Script ? 1 : script is level4Script ? 3 : 5;
            script.Star = star.transform;
            script.StarPositions = Points(level, "StarPoint", 2);
            script.NumberOStar = stars;
            script.NumberORings = rings;
            script.timerText = timer;
            script.timerSlider = timerBar;
            script.Dolphin = dolphin.transform;
            script.DolphinSpawnPosition = spawn;
            script.LevelManager = gm;
            // One array serves both fields, so the controls that a level turns on are the same
            // ones it turns off.
            script.ActivateButtons = controls;
            script.DeActivateButtons = controls;
            script.TimeSound = Clip("TimeTick");
            script.LevelTime = 30;
        }
        // level selection's "Coming soon" page, which the selection moves on to after the last win
        gm.Levels[8] = Make("Level9", null, false).transform;
    }

    /// <summary>An inactive ring template whose child trigger tells the level of a pass.</summary>
    static Transform Ring(string name, GameObject level, int state)
    {
        // The ring template is inactive. Its trigger child is active but inactive in the hierarchy
        // until the ring is, and its state is passed through to level1RingScript.
        var ring = Make(name, level.transform, false);
        var trigger = Make("RingTrigger", ring.transform);
        Collider<BoxCollider>(trigger, true);
        var pass = trigger.AddComponent<level1RingScript>();
        pass.LO = level.transform;
        pass.state = state;
        return ring.transform;
    }

    static Transform[] Points(GameObject level, string name, int count)
    {
        var points = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            points[i] = Make(name + (i + 1), level.transform).transform;
            // Point i is placed at (5i, 50, 20(i + 1)). For a count of 2 this gives name1 at (0,
            // 50, 20) and name2 at (5, 50, 40).
            points[i].position = new Vector3(5 * i, 50, 20 * (i + 1));
        }
        return points;
    }
}
