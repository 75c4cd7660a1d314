using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the ad IDs in Awake so they are in place before Initialize and before any Start can ask for
/// an ad.
/// </summary>
public class adsShow : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        AdsManager.SharedObject().admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
        AdsManager.SharedObject().UnityAdsId = "YOUR_UNITY_ADS_ID";
        // Initialize is called only after both IDs are set; keep that order.
        AdsManager.SharedObject().Initialize();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void callUnityAds()
    {
        AdsManager.SharedObject().ShowUnityADS();
    }

    public void AdmobInterstital()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
}
