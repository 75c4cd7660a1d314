/*
 * Drives the pause, resume and scene-navigation UI. Escape and the OnPause and OnResume buttons
 * toggle the same state: the gameplay and resume windows, the action camera, the pause flags on
 * level4 and level3, the time scale and the ad banner. Escape is ignored while the
 * mission-complete or mission-fail window is active. Every navigation button sets timeScale back
 * to 1, because pause and failure leave it at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIconttrols : MonoBehaviour
{
    public GameObject GamePlayWindow;
    public GameObject ResumeWindow;
    public GameObject Actioncam;

    public GameObject Missioncompletewindow;
    public GameObject Missionfailwindow;

    /// <summary>
    /// Recomputed at the end of each Update from the result windows, so a window opened this frame
    /// blocks Escape from the next frame on.
    /// </summary>
    bool Lockescape = false;

    /// <summary>
    /// When true, the next Escape pauses. When false, it resumes.
    /// </summary>
    private bool show_pause = true;

    /// <summary>
    /// Static, so it survives scene loads. NextMission sets it to true before loading scene 0, and
    /// Start clears it in any scene that has this component.
    /// </summary>
    static public bool checklevel = false;

    AudioSource adsource;

    public AudioClip bttonsound;

    static public int instanceCount;

    public void Start()
    {
        // Requires an AudioSource on the same object. Every button handler plays its click sound
        // through it.
        adsource = GetComponent<AudioSource>();
        // Static flags outlive a scene load, so they are reset here to keep a civilian death in an
        // earlier run from carrying into a new one.
        level4.civildeath = false;
        checklevel = false;

        AdsManager.SharedObject().HideBanner();

    }
    void Update()
    {



        if (!Lockescape)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // show_pause is kept by Escape and by OnPause and OnResume alike.
                if (show_pause)
                {
                    GamePlayWindow.SetActive(false);
                    ResumeWindow.SetActive(true);
                    Actioncam.SetActive(false);
                    level4.checkpause = true;
                    level3.checkpause3 = true;
                    // A time scale of 0 freezes every deltaTime-driven movement and every
                    // scaled-time Invoke until it is set back to 1.
                    Time.timeScale = 0;
                    show_pause = false;

                    AdsManager.SharedObject().ShowBanner();

                    HZInterstitialAd.show("Default");
                }
                else
                {
                    GamePlayWindow.SetActive(true);
                    ResumeWindow.SetActive(false);
                    Actioncam.SetActive(true);
                    level4.checkpause = false;
                    level3.checkpause3 = false;

                    // The flags, the windows and the time scale must be restored together, or
                    // gameplay resumes with the pause flags still set.
                    Time.timeScale = 1;
                    show_pause = true;
                    AdsManager.SharedObject().HideBanner();
                }
            }
        }
        // The check runs whether or not Escape was pressed this frame.
        if (Missioncompletewindow.activeInHierarchy == true || Missionfailwindow.activeInHierarchy == true)
        {
            Lockescape = true;
        }
        else
        {
            Lockescape = false;
        }
    }

    void Awake()
    {
        // Stops the screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    //Pause Tab...........

    public void OnPause()
    {
        adsource.PlayOneShot(bttonsound);

        level4.checkpause = true;
        level3.checkpause3 = true;

        GamePlayWindow.SetActive(false);
        ResumeWindow.SetActive(true);

        Actioncam.SetActive(false);

        // Setting show_pause here keeps the next Escape press in step with the button, so Escape
        // will resume.
        Time.timeScale = 0;
        show_pause = false;

        AdsManager.SharedObject().ShowBanner();
        HZInterstitialAd.show("Default");
    }

    //Resume Tab================
    public void OnResume()
    {
        adsource.PlayOneShot(bttonsound);

        level4.checkpause = false;
        level3.checkpause3 = false;
        // Restoring the time scale restarts movement and pending Invokes.
        Time.timeScale = 1;
        show_pause = true;
        GamePlayWindow.SetActive(true);
        ResumeWindow.SetActive(false);
        Actioncam.SetActive(true);

        AdsManager.SharedObject().HideBanner();
    }

    //Nextlevel// mission
    public void NextMission()
    {
        adsource.PlayOneShot(bttonsound);

        // For scene indices 2 through 6, this returns to scene 0 with checklevel set. For any
        // other index, only the click sound plays.
        if (Application.loadedLevel == 2)
        {
            checklevel = true;
            Application.LoadLevel(0);
            // timeScale is global and survives the load, so it must be set to 1 or the menu would
            // open frozen.
            Time.timeScale = 1;
        }
        if (Application.loadedLevel == 3)
        {
            checklevel = true;
            Application.LoadLevel(0);
            Time.timeScale = 1;
        }

        if (Application.loadedLevel == 4)
        {
            checklevel = true;
            Application.LoadLevel(0);
            Time.timeScale = 1;
        }
        if (Application.loadedLevel == 5)
        {
            checklevel = true;
            Application.LoadLevel(0);
            Time.timeScale = 1;
        }
        if (Application.loadedLevel == 6)
        {
            checklevel = true;
            Application.LoadLevel(0);
            Time.timeScale = 1;
        }

    }

    //Main Menu--------------------------
    public void MAinMenu()
    {
        adsource.PlayOneShot(bttonsound);

        Application.LoadLevel(0);
        // Needed because this is reached from pause or fail screens, where the time scale is 0.
        Time.timeScale = 1;
    }

    //Retry--------------------------
    public void Retry()
    {
        adsource.PlayOneShot(bttonsound);

        // Reloads the current scene by index. Resetting the time scale undoes the 0 left by pause
        // or failure.
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
    }
}
