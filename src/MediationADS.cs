using UnityEngine;

/// <summary>
/// Unity component whose public methods take no arguments, so UI button events can call them
/// directly.
/// </summary>
public class MediationADS : MonoBehaviour {


	
	AdsManager manager;
	
	// Use this for initialization
	void Start () {
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); //Add You placementID 
		
		// The ID and position fields are set before Initialize so the manager starts with them;
		// setting them after Initialize may have no effect.
		manager=AdsManager.SharedObject();
		manager.admobBannerID="YOUR_ADMOB_BANNER_ID"; // if requred
		manager.showBannerAtTop=true; // Banner add will show at Top
		
		manager.admobIntertitialID="YOUR_ADMOB_INTERSTITIAL_ID"; // if required
		manager.UnityAdsId="YOUR_UNITY_ADS_GAME_ID";
		manager.Initialize();
		/*
		 * Add your Banner Add Here in If condition
		*/
		if(Application.loadedLevelName=="Menu" || Application.loadedLevelName=="Splash")
		{
			// The banner only appears automatically when this script starts in the Menu or Splash
			// scene; other scenes need Admobbanner.
			AdsManager.SharedObject().ShowBanner(); // Show Banner Add When Scene Created
		}
	
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void MediationAD()
	{
		HeyzapAds.showMediationTestSuite();
	}
	
	
	public void InterstitialAD()
	{
		HZInterstitialAd.show("default"); // Show Intersitital AD
	}
	
	public void Mediationbanner()
	{
		// This Heyzap banner is separate from the AdsManager banner, so HideAdmobbanner does not
		// hide it.
		HZBannerAd.show(HZBannerAd.POSITION_TOP); // show Banner AD
	}
	
	public void HideMediationbanner()
	{
		
		HZBannerAd.hide();
	}
	
	public void AdmobInterstital()	 // Show Admob Interstital AD
	{
		
		AdsManager.SharedObject().ShowAdmobInterstitial();
	}
	
	public void HideAdmobInterstitial()
	{
		AdsManager.SharedObject().HideAdmobInterstitial(); // Hide Admob Interstitial AD
	}
	
	public void Admobbanner()
	{
		
		AdsManager.SharedObject().ShowBanner(); // Show Admob Banner Ad
		
	}
	
	public void HideAdmobbanner()
	{
		
		AdsManager.SharedObject().HideBanner(); // Hide Admob Banner Ad
		
	}
	
	public void ChartboostInterstital()
	{
		AdsManager.SharedObject().ShowChartboostInterstitial(); // Show Chartboost Interstital AD
	}
	
	
	public void LeadboltInterstital()
	{
		AdsManager.SharedObject().ShowLeadboltInterstitial(); // Show Leadboll Interstital AD
	}
	
	public void HeyzapInterstital()
	{
		AdsManager.SharedObject().ShowHeyzapInterstitial(); // Show Heyzap Interstitial AD
	}
	
	public void unityAd()
	{
		AdsManager.SharedObject().ShowUnityADS(); // Show UnityAD
		
	}
}
