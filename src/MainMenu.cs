/*
 * Drives the main menu scene. Start picks whether the main menu or the level-select window shows
 * first, and restores the saved sound setting. Button handlers swap panels, play a click through
 * one AudioSource and load scenes by build index. Level1 to Level5 open a mission briefing over
 * the level list. For levels 2 to 5, the briefing shows its start button only when the previous
 * mission's PlayerPrefs key holds that mission's number. Update routes the Escape key through the
 * briefing windows, the main menu and the exit window, and emptytxt closes a briefing back to the
 * level list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MainMenu : MonoBehaviour
{
	public GameObject Mainmenuwindow;
	public GameObject Levelwindow;
	public GameObject Settingwindow;
	public GameObject Exitwindow;
	/// <summary>
	/// Taken from this GameObject in Start; each button handler plays bttonsound through it.
	/// </summary>
	AudioSource adsource;
	public AudioClip bttonsound;
	public GameObject soundoffbtn;
	public GameObject soundonbtn;
	
	public GameObject Startlevel1window;
	public GameObject Startlevel2window;
	public GameObject Startlevel3window;
	public GameObject Startlevel4window;
	public GameObject Startlevel5window;
	public GameObject auto_text;
	/// <summary>
	/// Static, so the briefing text set by Level1 to Level5 can be read by other scripts without a
	/// reference to this menu.
	/// </summary>
	public static string entertext; 
	public GameObject emptytext;
	/// <summary>
	/// Indexed 0 to 3 for levels 2 to 5. Startbtn[i] is the start button and lockedbtn[i] is the
	/// lock shown in its place, so both arrays need at least four entries, as Start shows.
	/// </summary>
	public GameObject[] Startbtn;
	public GameObject[] lockedbtn;
	bool showsetting;
	/// <summary>
	/// Refreshed from Settingwindow at the end of every Update; BackSetting also sets it.
	/// </summary>
	bool settingsOpen;
	/// <summary>
	/// showmenu, showExit and checkbtton drive the Escape sequence in Update; showmenu and showExit
	/// only ever change from true to false.
	/// </summary>
	bool showmenu = true;
	bool showExit = true;
	bool checkbtton = true;
	void Start ()
	{                
		adsource = GetComponent<AudioSource> ();
		soundonbtn.SetActive (true);
		soundoffbtn.SetActive (false);
		// Time.timeScale carries over between scene loads in Unity, so this resets any pause left
		// by a game scene.
		Time.timeScale = 1;
		// All start and lock buttons stay hidden until a briefing decides which one to show.
		Startbtn [0].SetActive (false);
		lockedbtn [0].SetActive (false);
		Startbtn [1].SetActive (false);
		lockedbtn [1].SetActive (false);
		Startbtn [2].SetActive (false);
		lockedbtn [2].SetActive (false);
		Startbtn [3].SetActive (false);
		lockedbtn [3].SetActive (false);              
		Mainmenuwindow.SetActive (true);
		Levelwindow.SetActive (false);
		Settingwindow.SetActive (false);
		// Any one of the four mission keys holding its own number is enough to open the level list
		// instead of the main menu; for example, missioncomplete2 == 2 alone does it.
		if (GUIconttrols.checklevel) {
			if (PlayerPrefs.GetInt ("missioncomplete1") == 1) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("missioncomplete2") == 2) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("missioncomplete3") == 3) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("missioncomplete4") == 4) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
		}
		// The splash scene sets this when its bar fills, so arriving from the splash also opens
		// the level list.
		if (Splashtomainmen.gotlevelwind) {
			Levelwindow.SetActive (true);
			Mainmenuwindow.SetActive (false);
		}
		// Sound_Off and Sound_On always write both keys together, so at most one test matches. On
		// a first run both read the PlayerPrefs default of 0, so the sound-on buttons set above
		// remain and the volume is left as it is.
		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			AudioListener.volume = 0;
			soundonbtn.SetActive (false);
			soundoffbtn.SetActive (true);
		} 
		if (PlayerPrefs.GetInt ("SoundOn") == 2) {
			AudioListener.volume = 1;
			soundonbtn.SetActive (true);
			soundoffbtn.SetActive (false);
		}
	}
	void Awake ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}      
	void Update ()
	{         
		// Escape is ignored while the settings window is open and for the frame after it closes, so
		// the press that leaves settings is not handled again here.
		if (settingsOpen == false) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				// Escape while any briefing is active returns to the level list. The tests below
				// check that each window reference is assigned, not that it is active, so every
				// assigned briefing is hidden and emptytxt runs once per window.
				if (Startlevel1window.activeInHierarchy || Startlevel2window.activeInHierarchy || Startlevel3window.activeInHierarchy || Startlevel4window.activeInHierarchy || Startlevel5window.activeInHierarchy) {
					showsetting = false;
					if (Startlevel1window) {
						Startlevel1window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					} 
					if (Startlevel2window) {
						Startlevel2window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
					if (Startlevel3window) {
						Startlevel3window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					} 
					if (Startlevel4window) {
						Startlevel4window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
					if (Startlevel5window) {
						Startlevel5window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					} 
				} else {
					showsetting = true;                               
					// Outside briefings, checkbtton flips on every press. From a fresh scene,
					// press 1 shows the main menu, press 2 shows the exit window and requests ads,
					// press 3 shows the exit window again and press 4 shows the main menu. After
					// that, presses alternate between those two.
					if (checkbtton) {                                     
						checkbtton = false;                                     
						if (showmenu) {                                     
							Levelwindow.SetActive (false);
							Mainmenuwindow.SetActive (true);
							Time.timeScale = 1;
							showmenu = false;
						} else {
							Exitwindow.SetActive (true);
							Mainmenuwindow.SetActive (false);
							showmenu = false;
						}
					}
					else {
						checkbtton = true;
						// Ads are requested only the first time this branch shows the exit window,
						// because showExit is then cleared for good.
						if (showExit) {                                        
							Exitwindow.SetActive (true);
							Mainmenuwindow.SetActive (false);
							AdsManager.SharedObject ().ShowUnityADS ();
							AdsManager.SharedObject ().ShowBanner();
							showExit = false;
						} else {
							Exitwindow.SetActive (false);
							Mainmenuwindow.SetActive (true);
							showExit = false;
						}
					}
				}
			}
		}
		// Set after the Escape block, so the value read there always comes from the previous
		// frame.
		if (Settingwindow.activeInHierarchy) {
			settingsOpen = true;
		} else {
			settingsOpen = false;
		}
	}
	public void Play ()
	{ 
		adsource.PlayOneShot (bttonsound);
		// Scenes load by build index: 1 here, 0 in Menu, and 2 to 6 in start1 to start5.
		Application.LoadLevel (1);
	}

	public void Menu ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (0);
	}

	public void Back ()
	{
		adsource.PlayOneShot (bttonsound);
		Mainmenuwindow.SetActive (true);
		Levelwindow.SetActive (false);
	} 
	public void BackSetting ()
	{ 
		// Keeps the Escape block off until Update next finds Settingwindow inactive and clears the
		// flag.
		settingsOpen = true;
		adsource.PlayOneShot (bttonsound);
		Mainmenuwindow.SetActive (true);
		Settingwindow.SetActive (false);
	} 
	public void Setting ()
	{
		adsource.PlayOneShot (bttonsound);
		Settingwindow.SetActive (true);
		Mainmenuwindow.SetActive (false);
	}
	public void Sound_Off ()
	{ 
		adsource.PlayOneShot (bttonsound);
		AudioListener.volume = 0;
		soundonbtn.SetActive (false);
		soundoffbtn.SetActive (true);
		// The mute choice is stored so that Start applies it again the next time this scene loads.
		PlayerPrefs.SetInt ("SoundOff", 1);
		PlayerPrefs.SetInt ("SoundOn", 0);
	}
	public void Sound_On ()
	{ 
		adsource.PlayOneShot (bttonsound);
		AudioListener.volume = 1;
		soundonbtn.SetActive (true);
		soundoffbtn.SetActive (false);
		// SoundOn is stored as 2, the value Start tests for.
		PlayerPrefs.SetInt ("SoundOn", 2);
		PlayerPrefs.SetInt ("SoundOff", 0);
	}
	public void Exit ()
	{ 		 
		adsource.PlayOneShot (bttonsound);
		Application.Quit();
		 
	} 
	/// <summary>
	/// Unlike the Escape path, this button requests ads every time the exit window opens.
	/// </summary>
	public void GotoExitWindow()
	{
		adsource.PlayOneShot(bttonsound);
		Exitwindow.SetActive (true);
		Mainmenuwindow.SetActive (false);
		AdsManager.SharedObject().ShowUnityADS();
		AdsManager.SharedObject().ShowBanner();
	}
	public void BacktomainMEnuwindow()
	{
		adsource.PlayOneShot(bttonsound);
		Exitwindow.SetActive (false);
		Mainmenuwindow.SetActive (true);
	}
	//LLLLLLLLLLLLLLLLLLLLLLLEVELSSSSSSSSSSSSSSSSSSSSSS
	public void Level1 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		// Auto_text hides the level list behind the briefing. Level1 has no lock check and touches
		// no Startbtn entry.
		Auto_text ();
		Startlevel1window.SetActive (true);
		entertext = " Kill one terrorist patrolling on the nearby building.";
	} 
	public void Level2 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel2window.SetActive (true);
		entertext = "Three terrorists are guarding their boss helicopter, take them down.";
		
		// Level N unlocks when missioncompleteN-1 holds N-1. For example, Level3 shows Startbtn[1]
		// only if missioncomplete2 == 2, and otherwise shows lockedbtn[1].
		if (PlayerPrefs.GetInt ("missioncomplete1") == 1) {
			Startbtn [0].SetActive (true);
			lockedbtn [0].SetActive (false);
		} else {
			Startbtn [0].SetActive (false);
			lockedbtn [0].SetActive (true);
		}
	} 
	public void Level3 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel3window.SetActive (true);
		entertext = "Three cars full of explosives are escaping from the scene, destroy them.";
		
		if (PlayerPrefs.GetInt ("missioncomplete2") == 2) {
			Startbtn [1].SetActive (true);
			lockedbtn [1].SetActive (false);
		} else {
			Startbtn [1].SetActive (false);
			lockedbtn [1].SetActive (true);
		}
		;
	} 
	public void Level4 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel4window.SetActive (true);
		entertext = "Kill three terrorists which are running after innocent civilians";
		
		if (PlayerPrefs.GetInt ("missioncomplete3") == 3) {
			Startbtn [2].SetActive (true);
			lockedbtn [2].SetActive (false);
		} else {
			Startbtn [2].SetActive (false);
			lockedbtn [2].SetActive (true);
		}
		;
	} 
	public void Level5 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		Auto_text ();                
		Startlevel5window.SetActive (true);
		entertext = "Your enemy is shooting at you from their helicopters, kill them fast.";
		
		if (PlayerPrefs.GetInt ("missioncomplete4") == 4) {
			Startbtn [3].SetActive (true);
			lockedbtn [3].SetActive (false);
		} else {
			Startbtn [3].SetActive (false);
			lockedbtn [3].SetActive (true);
		}
	} 
	public void Auto_text ()
	{
		auto_text.SetActive (true);
		// Raises the static flag on textTyping at the same time as the typing object is shown.
		textTyping.auto_text = true;
		Levelwindow.SetActive (false);
	} 
	/// <summary>
	/// backStrt1 to backStrt5 each close one briefing; emptytxt then reopens the level list.
	/// </summary>
	public void backStrt1 ()
	{
		adsource.PlayOneShot (bttonsound);
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel1window.SetActive (false);
	} 
	public void backStrt2 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel2window.SetActive (false);
	} 
	public void backStrt3 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel3window.SetActive (false);
	} 
	public void backStrt4 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel4window.SetActive (false);
	} 
	public void backStrt5 ()
	{ 
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel5window.SetActive (false);
	} 

	public void emptytxt ()
	{ 
		// Clears the five typed text fields on the textTyping component of emptytext, then
		// restores the level list and hides the typing object. The back buttons and Escape both
		// use it.
		emptytext.GetComponent<textTyping> ().editor1.text = string.Empty; 
		emptytext.GetComponent<textTyping> ().editor2.text = string.Empty; 
		emptytext.GetComponent<textTyping> ().editor3.text = string.Empty; 
		emptytext.GetComponent<textTyping> ().editor4.text = string.Empty; 
		emptytext.GetComponent<textTyping> ().editor5.text = string.Empty; 
		Levelwindow.SetActive (true);
		auto_text.SetActive (false);
	}

	public void start1 ()
	{
		Application.LoadLevel (2);
		adsource.PlayOneShot (bttonsound);
	}
	public void start2 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (3);
	}

	public void start3 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (4);
	}

	public void start4 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (5);
	}

	public void start5 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (6);
	}

	/// <summary>
	/// Opens an external store page through the platform's URL handler.
	/// </summary>
	public void OurMoreGames ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Sharelink ()
	{ 
		adsource.PlayOneShot (bttonsound);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

}
