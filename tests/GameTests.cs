using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes as a player would and reads the result off the scripts' objects.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Scenes.Register runs once for the class, before the first test, so the scene list is not
    /// added to again for each test.
    /// </summary>
    static GameTests() => Scenes.Register();

    /// <summary>
    /// xUnit builds a new instance per test, so this resets the static state a previous test may
    /// have changed: saved prefs, time scale, volume and the scripts' static flags.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        GUIconttrols.checklevel = false;
        Splashtomainmen.gotlevelwind = false;
        Application.quitRequested = false;
    }

    static void Frame() => SceneManager.RunFrame(1f / 60);
    static void Run(float seconds) => SceneManager.Run(seconds);

    /// <summary>
    /// A requested load only takes effect at the start of the next RunFrame, so the frame here
    /// performs it and also gives the new scene's objects their Awake, Start and first Update.
    /// </summary>
    static void Load(int level)
    {
        Application.LoadLevel(level);
        Frame();
    }

    /// <summary>
    /// The frame after the press lets the scripts' Update see the key.
    /// </summary>
    static void Escape()
    {
        Input.PressKey(KeyCode.Escape);
        Frame();
    }

    static GameObject Obj(string name) => SceneManager.Objects.First(o => o.name == name);
    static bool Active(string name) => Obj(name).activeInHierarchy;
    static Vector3 At(string name) => Obj(name).transform.position;
    static string TextOf(string name) => Obj(name).GetComponent<Text>().text;
    /// <summary>
    /// Returns the first component of type T in scene object order; First throws if no object has
    /// one.
    /// </summary>
    static T Script<T>() where T : Component => SceneManager.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    /// <summary>
    /// Checks the condition before each frame and stops once it holds, running at most seconds × 60
    /// frames (600 for 10 s). The final assert fails the test if the condition was never reached.
    /// </summary>
    static void RunUntil(Func<bool> done, float seconds)
    {
        for (int frame = 0; frame < seconds * 60 && !done(); frame++)
            Frame();
        Assert.True(done());
    }

    /// <summary>
    /// Captures console output while act runs and restores the previous writer even if act throws;
    /// blank lines are dropped.
    /// </summary>
    static string[] Printed(Action act)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { act(); }
        finally { Console.SetOut(console); }
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void SplashFillsItsBarInFiveSecondsThenOpensTheLevelList()
    {
        Load(1);
        // Run(4.8f) is 288 frames, so a bar that fills in five seconds stands between 0.9 and 0.99
        // here, and only one interstitial line is printed in that time.
        var printed = Printed(() => Run(4.8f));
        Assert.InRange(Script<Splashtomainmen>().Splashbar.fillAmount, 0.9f, 0.99f);
        Assert.Single(printed, "Ads: ShowAdmobInterstitial");
        // After 0.4 s more (5.2 s in all) the splash has sent the player to build index 0 with the
        // level list open rather than the main menu.
        Run(0.4f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Active("Levelwindow"));
        Assert.False(Active("Mainmenuwindow"));
    }

    [Fact]
    public void MenuButtonsSwitchWindowsPlayAndExit()
    {
        // With this flag set the menu scene opens on the level list, which Back then swaps for the
        // main menu.
        Splashtomainmen.gotlevelwind = true;
        Load(0);
        var menu = Script<MainMenu>();
        menu.Back();
        Assert.True(Active("Mainmenuwindow"));
        Assert.False(Active("Levelwindow"));
        menu.Setting();
        Assert.True(Active("Settingwindow"));
        Assert.False(Active("Mainmenuwindow"));
        menu.BackSetting();
        Assert.False(Active("Settingwindow"));
        Assert.True(Active("Mainmenuwindow"));
        menu.GotoExitWindow();
        Assert.True(Active("Exitwindow"));
        Assert.False(Active("Mainmenuwindow"));
        menu.BacktomainMEnuwindow();
        Assert.False(Active("Exitwindow"));
        Assert.True(Active("Mainmenuwindow"));
        menu.Exit();
        Assert.True(Application.quitRequested);
        menu.Play();
        Frame();
        Assert.Equal("Splash", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeInTheMenuClosesABriefingElseWalksMenuAndExitWindow()
    {
        Splashtomainmen.gotlevelwind = true;
        Load(0);
        // The half-second runs let any briefing text being typed out appear or clear before it is
        // read.
        Script<MainMenu>().Level1();
        Run(0.5f);
        Assert.NotEmpty(TextOf("Briefing1"));
        Escape();
        Assert.False(Active("Startlevel1window"));
        Assert.True(Active("Levelwindow"));
        Run(0.5f);
        Assert.Empty(TextOf("Briefing1"));
        Escape();
        Assert.True(Active("Mainmenuwindow"));
        Assert.False(Active("Levelwindow"));
        Escape();
        Assert.True(Active("Exitwindow"));
        Assert.False(Active("Mainmenuwindow"));
        // In the exit window the first Escape keeps it open and the second returns to the main
        // menu. After a trip through settings and back, Escape opens the exit window again.
        Escape();
        Assert.True(Active("Exitwindow"));
        Escape();
        Assert.False(Active("Exitwindow"));
        Assert.True(Active("Mainmenuwindow"));
        Script<MainMenu>().Setting();
        Frame();
        Script<MainMenu>().BackSetting();
        Frame();
        Escape();
        Assert.True(Active("Exitwindow"));
    }

    [Fact]
    public void SoundSwitchIsSavedAcrossMenuLoads()
    {
        Load(0);
        // Volume is set back by hand before each reload, so the value seen after Load can only
        // come from the saved switch and not from the last call.
        Script<MainMenu>().Sound_Off();
        Assert.Equal(0, AudioListener.volume);
        AudioListener.volume = 1;
        Load(0);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Obj("soundoffbtn").activeSelf);
        Assert.False(Obj("soundonbtn").activeSelf);
        Script<MainMenu>().Sound_On();
        AudioListener.volume = 0;
        Load(0);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Obj("soundonbtn").activeSelf);
        Assert.False(Obj("soundoffbtn").activeSelf);
    }

    [Fact]
    public void BriefingIsTypedOutWithItsLockState()
    {
        Splashtomainmen.gotlevelwind = true;
        Load(0);
        var menu = Script<MainMenu>();
        menu.Level2();
        Run(0.5f);
        const string briefing = "Three terrorists are guarding their boss helicopter, take them down.";
        // At 0.5 s only 5 to 15 characters are shown. StartsWith takes the expected prefix first,
        // so this asserts the shown text is the start of the briefing.
        Assert.InRange(TextOf("Briefing2").Length, 5, 15);
        Assert.StartsWith(TextOf("Briefing2"), briefing);
        Run(4);
        Assert.Equal(briefing, TextOf("Briefing2"));
        // No missioncomplete1 flag is saved yet, so mission 2 shows its locked button; once the
        // flag is saved, reopening the briefing shows the start button.
        Assert.True(Active("lockedbtn2"));
        Assert.False(Active("Startbtn2"));
        menu.backStrt2();
        Assert.Empty(TextOf("Briefing2"));
        Assert.False(Active("Startlevel2window"));
        PlayerPrefs.SetInt("missioncomplete1", 1);
        menu.Level2();
        Assert.True(Active("Startbtn2"));
        Assert.False(Active("lockedbtn2"));
    }

    [Fact]
    public void StartButtonLoadsItsMission()
    {
        Load(0);
        Script<MainMenu>().start3();
        Frame();
        // start3 loads build index 4, the scene named Mission3.
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal("Mission3", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeAndButtonsPauseAndResumeUnlessTheMissionHasEnded()
    {
        Load(2);
        var gui = Script<GUIconttrols>();
        // Both pause paths are checked with the same steps: Escape twice, then the pause and
        // resume buttons.
        foreach (var (pause, resume) in new (Action, Action)[] { (Escape, Escape), (gui.OnPause, gui.OnResume) })
        {
            pause();
            Assert.True(Active("ResumeWindow"));
            Assert.False(Active("GamePlayWindow"));
            var at = At("Terrorist");
            // While paused, timeScale makes deltaTime zero, so the terrorist must not move in a
            // second of frames.
            Run(1);
            Assert.Equal(at, At("Terrorist"));
            resume();
            Assert.False(Active("ResumeWindow"));
            Assert.True(Active("GamePlayWindow"));
            Assert.Equal(1, Time.timeScale);
        }
        // With the mission-fail window open, Escape must not pause, and the time scale stays 1.
        Obj("Missionfailwindow").SetActive(true);
        Frame();
        Escape();
        Assert.False(Active("ResumeWindow"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MissionEndButtonsRetryOrGoBackToTheMenu()
    {
        Load(2);
        Run(2);
        // The time scale is zeroed first so that Retry's reload is seen to restore it. The
        // terrorist's x being near 0 again shows the scene was rebuilt from scratch.
        Time.timeScale = 0;
        Script<GUIconttrols>().Retry();
        Frame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.True(At("Terrorist").x < 0.1f);
        PlayerPrefs.SetInt("missioncomplete1", 1);
        Script<GUIconttrols>().NextMission();
        Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Active("Levelwindow"));
        Load(3);
        Script<GUIconttrols>().MAinMenu();
        Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Active("Mainmenuwindow"));
        Assert.False(Active("Levelwindow"));
    }

    [Fact]
    public void ShotMaleCivilianDiesAndFailsTheMission()
    {
        Load(5);
        // The shooting gives up after 10 s of frames. Afterward the male civilian's death
        // animation plays, his running script is disabled and the mission is failed with time
        // stopped.
        RunUntil(() => Active("Missionfailwindow"), 10);
        var civilian = Obj("MaleCivilian");
        Assert.True(civilian.GetComponent<Animation>().IsPlaying("maleDeath01"));
        Assert.False(civilian.GetComponent<CivilianRun>().enabled);
        Assert.True(level4.civildeath);
        Assert.True(Active("Terrorist1MuzzleFlash"));
        Assert.True(Obj("Terrorist1").GetComponent<Animation>()["StandingFire0Degree"].time > 0.05f);
        Assert.False(Active("GamePlayWindow"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ShotFemaleCivilianFailsTheMissionTwoSecondsLater()
    {
        Load(5);
        // With Terrorist1 gone only the other shooter remains. RunUntil stops on the frame the
        // female death animation starts, so the fail window is bracketed between 1.9 s and 2.1 s
        // after it.
        UnityEngine.Object.Destroy(Obj("Terrorist1"));
        RunUntil(() => Obj("FemaleCivilian").GetComponent<Animation>().IsPlaying("death01"), 10);
        Run(1.9f);
        Assert.False(Active("Missionfailwindow"));
        Run(0.2f);
        Assert.True(Active("Missionfailwindow"));
        Assert.True(Obj("Terrorist2").GetComponent<Animation>()["StandingFire0Degree"].time > 1.5f);
    }

    [Fact]
    public void CiviliansRunTheirTargetsAndCrouchAtTheLast()
    {
        Load(5);
        // With both shooters removed, nothing stops the civilians, and after 8 s each stands
        // exactly on its third target and has crouched for over a second.
        UnityEngine.Object.Destroy(Obj("Terrorist1"));
        UnityEngine.Object.Destroy(Obj("Terrorist2"));
        Run(8);
        Assert.Equal(At("MaleTarget3"), At("MaleCivilian"));
        Assert.True(Obj("MaleCivilian").GetComponent<Animation>()["maleCrouch"].time > 1);
        Assert.Equal(At("FemaleTarget3"), At("FemaleCivilian"));
        Assert.True(Obj("FemaleCivilian").GetComponent<Animation>()["crouch"].time > 1);
    }

    [Fact]
    public void PatrollingEnemyTurnsAtATargetAndWalksBack()
    {
        Load(2);
        // The terrorist first turns to face -x at x ≈ 5 within 7 s. Three seconds later it is at x
        // ≈ 2, about one unit per second, still walking, with the look-at helper kept on its
        // position and facing -z.
        RunUntil(() => Obj("Terrorist").transform.forward.x < -0.99f, 7);
        Assert.InRange(At("Terrorist").x, 4.9f, 5.1f);
        Run(3);
        Assert.InRange(At("Terrorist").x, 1.9f, 2.1f);
        Assert.True(Obj("Terrorist").GetComponent<Animation>().IsPlaying("WalkNormal"));
        Assert.Equal(At("Terrorist"), At("EnemiesLookPlayer"));
        Assert.True(Obj("EnemiesLookPlayer").transform.forward.z < -0.9f);
    }

    [Fact]
    public void CarsComeOnSevenSecondsApartAndTheFirstOutOfTheZoneFails()
    {
        Load(4);
        // Car1 appears between 6.9 s and 7.1 s and Car2 7 s after it. The mission fails once Car1
        // is about 6.5 units from the escape zone.
        Run(6.9f);
        Assert.False(Obj("Car1").activeSelf);
        Run(0.2f);
        Assert.True(Obj("Car1").activeSelf);
        Assert.False(Obj("Car2").activeSelf);
        Run(7);
        Assert.True(Obj("Car2").activeSelf);
        Assert.True(At("Car1").z > 3);
        Assert.False(Active("Missionfailwindow"));
        RunUntil(() => Active("Missionfailwindow"), 10);
        Assert.InRange(Vector3.Distance(At("Car1"), At("EscapeZone")), 6.49f, 6.6f);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void HelicopterStopsWhenItsGuardDiesAndMovesOnFiveSecondsLater()
    {
        Load(3);
        var start = At("Heli1");
        Run(1);
        Assert.NotEqual(start, At("Heli1"));
        // Destroying the guard stops Heli1 for about five seconds (still at 4.8 s, moving again by
        // 5.2 s) while Heli2 keeps moving.
        UnityEngine.Object.Destroy(Obj("MyEnemy1"));
        Frame();
        var stopped = At("Heli1");
        var other = At("Heli2");
        Run(4.8f);
        Assert.Equal(stopped, At("Heli1"));
        Assert.NotEqual(other, At("Heli2"));
        Run(0.4f);
        Assert.NotEqual(stopped, At("Heli1"));
    }

    [Fact]
    public void EnemyHelicoptersComeOnFaceTheCampSpinAndFire()
    {
        Load(6);
        // EnemyHeli1 appears between 9.9 s and 10.1 s, and EnemyHeli2 ten seconds later.
        Run(9.9f);
        Assert.False(Active("EnemyHeli1"));
        Run(0.2f);
        Assert.True(Active("EnemyHeli1"));
        Assert.False(Active("EnemyHeli2"));
        Run(10);
        Assert.True(Active("EnemyHeli2"));
        var heli = Obj("EnemyHeli1").transform;
        var toCamp = At("Camp") - heli.position;
        toCamp.Normalize();
        // A dot product above 0.999 means the helicopter faces the camp to within about 2.6
        // degrees.
        Assert.True(Vector3.Dot(heli.forward, toCamp) > 0.999f);
        var rotor = Obj("EnemyHeli1Rotor").transform.forward;
        Frame();
        // A dot of 0.96 to 0.98 for one frame means the rotor turns about 11.5 to 16.3 degrees per
        // frame, roughly 690 to 975 degrees a second at 60 frames.
        Assert.InRange(Vector3.Dot(rotor, Obj("EnemyHeli1Rotor").transform.forward), 0.96f, 0.98f);
        int Flashes() => SceneManager.Objects.Count(o => o.name == "MuzzleFlash(Clone)");
        int before = Flashes();
        Run(2);
        // Six to eight new flashes in 2 s means three or four shots a second, each placed on one
        // of the two guns.
        Assert.InRange(Flashes() - before, 6, 8);
        Assert.All(SceneManager.Objects.Where(o => o.name == "MuzzleFlash(Clone)"),
            flash => Assert.Contains(flash.transform.position, new[] { At("Gun1"), At("Gun2") }));
        var body = Obj("Body").GetComponent<Rigidbody>();
        body.velocity = new Vector3(3, 4, 0);
        Frame();
        // A velocity of length 5 must be cut to length 1 within one frame, to three decimal
        // places.
        Assert.Equal(1, body.velocity.magnitude, 3);
    }

    [Fact]
    public void CalibratedTiltIsTheTiltLessThePoseAtCalibration()
    {
        Load(6);
        Input.acceleration = new Vector3(0.1f, -1, 0);
        Frame();
        // The expected values are the componentwise difference from the calibrated pose: 0.1 − 0.1
        // = 0 for x and −0.9 − (−1) = 0.1 for y.
        AccelerometerCalibrator.Calliberate();
        Input.acceleration = new Vector3(0.1f, -0.9f, 0);
        Frame();
        Assert.Equal(0, AccelerometerCalibrator.CalliberatedInput.x, 4);
        Assert.Equal(0.1f, AccelerometerCalibrator.CalliberatedInput.y, 4);
    }

    [Fact]
    public void AdAndStoreButtonsReachTheirCalls()
    {
        Load(0);
        var ads = Script<MediationADS>();
        var menu = Script<MainMenu>();
        // The handlers print their calls instead of reaching real services, so this checks each
        // button's line and the order they come in.
        Assert.Equal(new[]
        {
            "Heyzap: showMediationTestSuite", "Heyzap: interstitial default", "Heyzap: banner top", "Heyzap: hide banner",
            "Ads: ShowAdmobInterstitial", "Ads: HideAdmobInterstitial", "Ads: ShowBanner at top", "Ads: HideBanner",
            "Ads: ShowChartboostInterstitial", "Ads: ShowLeadboltInterstitial", "Ads: ShowHeyzapInterstitial", "Ads: ShowUnityADS",
            "Application.OpenURL https://play.google.com/store/apps/developer?id=Example+Studio",
            "Application.OpenURL https://play.google.com/store/apps/details?id=com.example.app",
        }, Printed(() =>
        {
            ads.MediationAD();
            ads.InterstitialAD();
            ads.Mediationbanner();
            ads.HideMediationbanner();
            ads.AdmobInterstital();
            ads.HideAdmobInterstitial();
            ads.Admobbanner();
            ads.HideAdmobbanner();
            ads.ChartboostInterstital();
            ads.LeadboltInterstital();
            ads.HeyzapInterstital();
            ads.unityAd();
            menu.OurMoreGames();
            menu.Sharelink();
        }));
        Load(2);
        var missionAds = Script<adsShow>();
        Assert.Equal(new[] { "Ads: ShowUnityADS", "Ads: ShowAdmobInterstitial" }, Printed(() =>
        {
            missionAds.callUnityAds();
            missionAds.AdmobInterstital();
        }));
    }

    // The rules the jobs rest on.

    [Fact]
    public void EachLaterMissionUnlocksOnItsOwnSavedFlag()
    {
        Splashtomainmen.gotlevelwind = true;
        Load(0);
        var menu = Script<MainMenu>();
        var briefings = new Action[] { menu.Level3, menu.Level4, menu.Level5 };
        for (int mission = 3; mission <= 5; mission++)
        {
            PlayerPrefs.DeleteAll();
            // Every other flag from 1 to 4 is saved, each set to its own number, leaving out only
            // the previous mission's. For mission 4, flags 1, 2 and 4 are set and 3 is missing, so
            // it must stay locked until missioncomplete3 is saved.
            for (int other = 1; other <= 4; other++)
                if (other != mission - 1)
                    PlayerPrefs.SetInt("missioncomplete" + other, other);
            briefings[mission - 3]();
            Assert.True(Active("lockedbtn" + mission));
            Assert.False(Active("Startbtn" + mission));
            PlayerPrefs.SetInt("missioncomplete" + (mission - 1), mission - 1);
            briefings[mission - 3]();
            Assert.True(Active("Startbtn" + mission));
            Assert.False(Active("lockedbtn" + mission));
        }
    }

    [Fact]
    public void CarStaysPutAfterItsFourthLeg()
    {
        Load(4);
        // After 60 s the car must be within a unit of its fourth target and facing +x. The next
        // two seconds must leave its position exactly unchanged.
        Run(60);
        var end = At("Car1");
        Assert.True(Vector3.Distance(end, At("CarTarget4")) < 1);
        Assert.True(Obj("Car1").transform.forward.x > 0.95f);
        Run(2);
        Assert.Equal(end, At("Car1"));
    }
}
