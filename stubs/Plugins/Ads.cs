// Stand-ins for the ad plug-ins (AdsManager and the Heyzap SDK): no ad service is reached; each
// call prints one line saying what it would have shown or hidden.
using System;

public class AdsManager
{
    static AdsManager shared;

    public string admobBannerID;
    public bool showBannerAtTop;
    public string admobIntertitialID;
    public string UnityAdsId;

    public static AdsManager SharedObject() => shared ?? (shared = new AdsManager());

    public void Initialize() => Console.WriteLine($"Ads: Initialize banner={admobBannerID} interstitial={admobIntertitialID} unity={UnityAdsId}");
    public void ShowBanner() => Console.WriteLine("Ads: ShowBanner" + (showBannerAtTop ? " at top" : ""));
    public void HideBanner() => Console.WriteLine("Ads: HideBanner");
    public void ShowUnityADS() => Console.WriteLine("Ads: ShowUnityADS");
    public void ShowAdmobInterstitial() => Console.WriteLine("Ads: ShowAdmobInterstitial");
    public void HideAdmobInterstitial() => Console.WriteLine("Ads: HideAdmobInterstitial");
    public void ShowChartboostInterstitial() => Console.WriteLine("Ads: ShowChartboostInterstitial");
    public void ShowLeadboltInterstitial() => Console.WriteLine("Ads: ShowLeadboltInterstitial");
    public void ShowHeyzapInterstitial() => Console.WriteLine("Ads: ShowHeyzapInterstitial");
}

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;

    public static void start(string publisherId, int options) => Console.WriteLine("Heyzap: start " + publisherId);
    public static void showMediationTestSuite() => Console.WriteLine("Heyzap: showMediationTestSuite");
}

public static class HZInterstitialAd
{
    public static void show(string tag) => Console.WriteLine("Heyzap: interstitial " + tag);
}

public static class HZBannerAd
{
    public const string POSITION_TOP = "top";

    public static void show(string position) => Console.WriteLine("Heyzap: banner " + position);
    public static void hide() => Console.WriteLine("Heyzap: hide banner");
}
