/*
 * Register gives SceneManager.AddScene one builder per scene. Each builder makes named objects
 * through Obj, attaches the game's scripts and points their public fields at the objects it just
 * made. The mission builders share helpers: MissionGui makes the windows every mission has and
 * returns its GUIconttrols for the missions' own fail scripts. Patrol, Helicopter, Cars and
 * Civilian each build one kind of actor along with its targets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The engine's part: builds the game's scenes from the scripts, in the build order that the
/// scripts load them by, with every field wired as the scene would wire it. No art: plain named
/// objects, and a child object only goes dark with its parent.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Call order sets the build indices the scripts load by, so Menu, added first, is the scene
    /// the host's LoadLevel(0) opens; moving a line shifts every later scene.
    /// </summary>
    public static void Register()
    {
        SceneManager.AddScene("Menu", Menu);
        SceneManager.AddScene("Splash", Splash);
        SceneManager.AddScene("Mission1", Mission1);
        SceneManager.AddScene("Mission2", Mission2);
        SceneManager.AddScene("Mission3", Mission3);
        SceneManager.AddScene("Mission4", Mission4);
        SceneManager.AddScene("Mission5", Mission5);
    }

    /// <summary>
    /// Every object goes through here. The GameObject constructor already adds it to the scene, and
    /// parent only ties its activity to the parent's, so a child's position must be given as well.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, bool active = true, GameObject parent = null, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { parent = parent, tag = tag };
        gameObject.transform.position = new Vector3(x, y, z);
        gameObject.SetActive(active);
        return gameObject;
    }

    static void Menu()
    {
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.bttonsound = new AudioClip();
        menu.Mainmenuwindow = Obj("Mainmenuwindow");
        menu.Levelwindow = Obj("Levelwindow");
        menu.Settingwindow = Obj("Settingwindow");
        // Of the four main menu windows, only Exitwindow starts hidden.
        menu.Exitwindow = Obj("Exitwindow", active: false);
        menu.soundonbtn = Obj("soundonbtn", parent: menu.Settingwindow);
        menu.soundoffbtn = Obj("soundoffbtn", parent: menu.Settingwindow);
        var typing = Obj("auto_text", active: false).AddComponent<textTyping>();
        menu.auto_text = menu.emptytext = typing.gameObject;
        var windows = new GameObject[5];
        var editors = new Text[5];
        // Each Startlevel window starts hidden and holds one Briefing Text as its child. Showing
        // window i therefore also shows editors[i], the Text that textTyping types into.
        for (int i = 0; i < 5; i++)
        {
            windows[i] = Obj("Startlevel" + (i + 1) + "window", active: false);
            editors[i] = Obj("Briefing" + (i + 1), parent: windows[i]).AddComponent<Text>();
        }
        menu.Startlevel1window = windows[0];
        menu.Startlevel2window = windows[1];
        menu.Startlevel3window = windows[2];
        menu.Startlevel4window = windows[3];
        menu.Startlevel5window = windows[4];
        typing.editor1 = editors[0];
        typing.editor2 = editors[1];
        typing.editor3 = editors[2];
        typing.editor4 = editors[3];
        typing.editor5 = editors[4];
        // Slot i of the start and lock buttons belongs to mission i + 2.
        menu.Startbtn = new GameObject[4];
        menu.lockedbtn = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // For example, i = 3 makes Startbtn5 and lockedbtn5 and puts both inside windows[4],
            // Startlevel5window; Startlevel1window gets neither.
            menu.Startbtn[i] = Obj("Startbtn" + (i + 2), parent: windows[i + 1]);
            menu.lockedbtn[i] = Obj("lockedbtn" + (i + 2), parent: windows[i + 1]);
        }
        Obj("MediationADS").AddComponent<MediationADS>();
        Obj("Helimovemenu").AddComponent<Helimovemenu>().Heli = new[] { Obj("MenuHeli1", active: false), Obj("MenuHeli2", active: false) };
    }

    static void Splash()
    {
        var splash = Obj("Splashtomainmen").AddComponent<Splashtomainmen>();
        splash.Splashbar = Obj("Splashbar").AddComponent<Image>();
        splash.Splashbar.fillAmount = 0;
        Obj("Loading").AddComponent<Loading>();
        Obj("MediationADS").AddComponent<MediationADS>();
    }

    /// <summary>What every mission has: its windows, their controls and the ads.</summary>
    static GUIconttrols MissionGui()
    {
        var gui = Obj("GUIconttrols").AddComponent<GUIconttrols>();
        gui.gameObject.AddComponent<AudioSource>();
        gui.bttonsound = new AudioClip();
        gui.GamePlayWindow = Obj("GamePlayWindow");
        gui.ResumeWindow = Obj("ResumeWindow", active: false);
        gui.Actioncam = Obj("Actioncam");
        gui.Missioncompletewindow = Obj("Missioncompletewindow", active: false);
        gui.Missioncompletewindow.AddComponent<MissionCompleteWindow>();
        gui.Missionfailwindow = Obj("Missionfailwindow", active: false);
        Obj("adsShow").AddComponent<adsShow>();
        return gui;
    }

    /// <summary>
    /// A guard walks between two targets 6 units to either side of it on x. Patrol("MyEnemy2", 20,
    /// 10) puts them at (26, 0, 10) and (14, 0, 10), and its Collider keeps the default radius 0.5.
    /// </summary>
    static GameObject Patrol(string name, float x, float z)
    {
        // The tag is the guard's own name, so FindGameObjectWithTag("MyEnemy2") returns that guard
        // alone while it is active.
        var guard = Obj(name, x, 0, z, tag: name);
        guard.AddComponent<Animation>();
        guard.AddComponent<Collider>();
        var walk = guard.AddComponent<enemy>();
        walk.target1 = Obj(name + "Target1", x + 6, 0, z);
        walk.target2 = Obj(name + "Target2", x - 6, 0, z);
        return guard;
    }

    /// <summary>
    /// The body sits 15 units up. Fan and rotor are placed at the same point because children do
    /// not follow it, and an inactive helicopter hides both.
    /// </summary>
    static GameObject Helicopter(string name, float x, float z, bool active)
    {
        var heli = Obj(name, x, 15, z, active);
        Obj(name + "Fan", x, 15, z, parent: heli).AddComponent<movefan>();
        Obj(name + "Rotor", x, 15, z, parent: heli).AddComponent<moveroter>();
        return heli;
    }

    // A terrorist patrolling on the nearby building.
    static void Mission1()
    {
        MissionGui();
        var guard = Patrol("Terrorist", 0, 20);
        Obj("Player", 0, 2, -30, tag: "Player");
        Obj("EnemiesLookPlayer").AddComponent<EnemiesLookPlayer>().grabeEnemy = guard;
    }

    // Three terrorists guarding their boss helicopters.
    static void Mission2()
    {
        MissionGui();
        var helis = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Enemy i + 1 stands at x = 20i, z 10, with its helicopter at the same x and z 20: the
            // third pair sits at x 40.
            Patrol("MyEnemy" + (i + 1), i * 20, 10);
            helis[i] = Helicopter("Heli" + (i + 1), i * 20, 20, true);
            // hoMove here drives each helicopter straight along its own forward axis until
            // something calls Stop.
            helis[i].AddComponent<hoMove>();
        }
        var runAway = Obj("HeliRunAway").AddComponent<HeliRunAway>();
        runAway.Heli1 = helis[0];
        runAway.Heli2 = helis[1];
        runAway.Heli3 = helis[2];
    }

    // Cars full of explosives escaping: a car of the first group that leaves the zone fails the mission.
    static void Mission3()
    {
        var gui = MissionGui();
        var zone = Obj("EscapeZone");
        var area = zone.AddComponent<Collider>();
        // As a trigger, the zone is skipped by Physics.Raycast. Radius 6 makes it twelve units
        // across, against the default radius of 0.5.
        area.isTrigger = true;
        area.radius = 6;
        var fail = zone.AddComponent<Level3Misissionfailwindows>();
        fail.MissionFailwindow = gui.Missionfailwindow;
        fail.GameplayWindow = gui.GamePlayWindow;
        fail.Actioncame = gui.Actioncam;
        // Four cars at x 0 get colliders and seven at x -40 get none, so only the first group has
        // a Collider that can overlap the zone.
        Obj("CarsMove").AddComponent<CarsMove>().Cars = Cars("Car", 4, 0, true);
        Obj("CarsMovepath2").AddComponent<CarsMovepath2>().Cars = Cars("PathCar", 7, -40, false);
    }

    static GameObject[] Cars(string name, int count, float x, bool inZone)
    {
        // The route is built relative to x and shared by every car of the group: for x = -40 it
        // runs (-40,0,5), (-35,0,5), (-35,0,10), (-30,0,10).
        var route = new[] { Obj(name + "Target1", x, 0, 5), Obj(name + "Target2", x + 5, 0, 5), Obj(name + "Target3", x + 5, 0, 10), Obj(name + "Target4", x + 10, 0, 10) };
        var cars = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            cars[i] = Obj(name + (i + 1), x, 0, 0, active: false);
            var drive = cars[i].AddComponent<MoveEnemyCars>();
            drive.target1 = route[0];
            drive.target2 = route[1];
            drive.target3 = route[2];
            drive.target4 = route[3];
            Obj(name + (i + 1) + "Tyre", x, 0, 0, parent: cars[i]).AddComponent<TyreMoves>();
            if (inZone)
                cars[i].AddComponent<Collider>();
        }
        return cars;
    }

    // Terrorists running after civilians: each runs three targets, then shoots at its civilian.
    static void Mission4()
    {
        var gui = MissionGui();
        // Each civilian starts 10 units to one side and runs outward in three steps: the male's
        // targets go from (10,0,6) to (14,0,14).
        var male = Civilian("MaleCivilian", 10);
        var maleRun = male.AddComponent<CivilianRun>();
        maleRun.ctarget1 = Obj("MaleTarget1", 10, 0, 6);
        maleRun.ctarget2 = Obj("MaleTarget2", 12, 0, 10);
        maleRun.ctarget3 = Obj("MaleTarget3", 14, 0, 14);
        var female = Civilian("FemaleCivilian", -10);
        var femaleRun = female.AddComponent<CivillianFemaleRun>();
        femaleRun.ctarget1 = Obj("FemaleTarget1", -10, 0, 6);
        femaleRun.ctarget2 = Obj("FemaleTarget2", -12, 0, 10);
        femaleRun.ctarget3 = Obj("FemaleTarget3", -14, 0, 14);

        var hunter = Obj("Terrorist1", 3, 0, 0);
        hunter.AddComponent<Animation>();
        var attack = hunter.AddComponent<EnemyRunAndAttack>();
        attack.target1 = Obj("Terrorist1Target1", 3, 0, 4);
        attack.target2 = Obj("Terrorist1Target2", 4, 0, 8);
        attack.target3 = Obj("Terrorist1Target3", 5, 0, 10);
        attack.rcins = Obj("Terrorist1Aim", 5, 1, 10);
        attack.MuzleFlash = Obj("Terrorist1MuzzleFlash", 5, 1, 10);
        attack.civilian = male;
        attack.MissionFailedWindow = gui.Missionfailwindow;
        attack.GameplayWindow = gui.GamePlayWindow;
        attack.Actioncame = gui.Actioncam;

        var hunter2 = Obj("Terrorist2", -3, 0, 0);
        hunter2.AddComponent<Animation>();
        var attack2 = hunter2.AddComponent<EnemyRunAndAttack1>();
        attack2.target1 = Obj("Terrorist2Target1", -3, 0, 4);
        attack2.target2 = Obj("Terrorist2Target2", -4, 0, 8);
        attack2.target3 = Obj("Terrorist2Target3", -5, 0, 10);
        attack2.rcins = Obj("Terrorist2Aim", -5, 1, 10);
        attack2.MuzleFlash = Obj("Terrorist2MuzzleFlash", -5, 1, 10);
        attack2.civilian = female;
        attack2.MissionFailedWindow = gui.Missionfailwindow;
        attack2.GameplayWindow = gui.GamePlayWindow;
        // EnemyRunAndAttack1 names its camera field ActionCame, where EnemyRunAndAttack has
        // Actioncame; both get the same Actioncam.
        attack2.ActionCame = gui.Actioncam;
    }

    static GameObject Civilian(string name, float x)
    {
        // Both civilians share this tag. Since the male is created first,
        // FindGameObjectWithTag("civilbody") returns him while he is active. The Collider lets
        // Physics.Raycast hit each of them.
        var civilian = Obj(name, x, 0, 0, tag: "civilbody");
        civilian.AddComponent<Collider>();
        civilian.AddComponent<Animation>();
        return civilian;
    }

    // The enemy shooting from their helicopters at the camp.
    static void Mission5()
    {
        MissionGui();
        var camp = Obj("Camp");
        // A single MuzzleFlash, placed 10 units below ground, is the original that both guns'
        // InstantiateMuzzel get.
        var flash = Obj("MuzzleFlash", 0, -10, 0);
        var helis = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            float x = i == 0 ? -20 : 20;
            // Helicopters at x -20 and 20, z 40, start inactive along with their fans and rotors.
            // Each gun is a child at its helicopter's own point, (±20, 15, 40).
            helis[i] = Helicopter("EnemyHeli" + (i + 1), x, 40, false);
            helis[i].AddComponent<look_at_camp>().camp = camp;
            Obj("Gun" + (i + 1), x, 15, 40, parent: helis[i]).AddComponent<InstantiateMuzzel>().Muzzel = flash;
        }
        Obj("Helimoves").AddComponent<Helimoves>().Heli = helis;
        Obj("DeadBody").AddComponent<deadbodyposition>().grabeEnemy = helis[0];
        Obj("Player", 0, 2, -5, tag: "Player").AddComponent<AccelerometerCalibrator>();
        var body = Obj("Body");
        // Component.rigidbody looks up a Rigidbody on the same object, so on Body it returns this
        // one rather than null.
        body.AddComponent<Rigidbody>();
        body.AddComponent<velocityMinimizer>();
    }
}
