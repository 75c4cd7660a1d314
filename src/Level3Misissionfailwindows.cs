/*
 * When a collider leaves this trigger, this fails the mission: it shows the fail window, hides the
 * gameplay UI and action camera, freezes time and shows ads.
 */
using UnityEngine;

public class Level3Misissionfailwindows : MonoBehaviour
{
    public GameObject MissionFailwindow;
    public GameObject GameplayWindow;
    public GameObject Actioncame;

    /// <summary>
    /// No collider parameter, so whatever leaves the trigger causes the failure.
    /// </summary>
    void OnTriggerExit()
    {
        MissionFailwindow.SetActive(true);
        GameplayWindow.SetActive(false);
        Actioncame.SetActive(false);
        Time.timeScale = 0;
        HZInterstitialAd.show("Default");
        AdsManager.SharedObject().ShowBanner();
    }
}
