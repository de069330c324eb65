using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// A single AdMob helper that lasts across scenes. It owns the static banner and interstitial, and
/// DorbeVan decides when they are used.
/// </summary>
public class AdmobScript : MonoBehaviour
{
    //Singleton instance of this object
    public static AdmobScript instance;
    
    // Banner Instance
    public static BannerView bannerView;

    //Interstitial Ad Instance
    public static InterstitialAd interstitial;

    /// <summary>
    /// Method to initialize the Admob plugin
    /// </summary>
    void Awake()
    {
        // A copy created when a scene reloads is destroyed straight away. Its Start never runs, so
        // it never makes a second interstitial request.
        if (instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
    }

     // Use this for initialization
    void Start()
    {
        // Only the interstitial is requested at startup. Banners are created on demand through
        // DorbeVan.ShowAddBanner.
        initAdmob();
    }

    /// <summary>
    /// For initiallizing AdMob Ads
    /// </summary>
    public void initAdmob()
    {
        RequestInterstitial();
    }

    /// <summary>
    /// For Creating Ad Request
    /// </summary>
    /// <returns></returns>
    AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }
    
    /// <summary>
    /// For initiallizing a new Banner with Top Left Position 
    /// </summary>
    public static void InitBannerTopLeft()
    {
        string adUnitId = DorbeVan.bannerId;
        // Each banner init destroys the banner before it and replaces the static bannerView.
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.TopLeft);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    /// <summary>
    /// For initiallizing a new Banner with Top Right Position 
    /// </summary>
    public static void InitBannerTopRight()
    {
        string adUnitId = DorbeVan.bannerId;
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.TopRight);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();       
    }

    /// <summary>
    /// For initiallizing a new Banner with Top Center Position 
    /// </summary>
    public static void InitBannerTopCenter()
    {
        string adUnitId = DorbeVan.bannerId;
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    /// <summary>
    /// For initiallizing a new Banner with Bottom Left Position 
    /// </summary>
    public static void InitBannerBottomLeft()
    {
        string adUnitId = DorbeVan.bannerId;
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.BottomLeft);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();

    }

    /// <summary>
    /// For initiallizing a new Banner with Bottom Right Position 
    /// </summary>
    public static void InitBannerBottomRight()
    {
        string adUnitId = DorbeVan.bannerId;
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.BottomRight);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();        
    }

    /// <summary>
    /// For initiallizing a new Banner with Bottom Center Position 
    /// </summary>
    public static void InitBannerBottomCenter()
    {
        string adUnitId = DorbeVan.bannerId;
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    /// <summary>
    /// For initiallizing a new Banner with Top Center Position 
    /// </summary>
    public static void DefaultInitiliation()
    {
        string adUnitId = DorbeVan.bannerId;
        // This creates the same top-center banner. DorbeVan calls it once so that bannerView is
        // not null when HideBanner runs for the first time.
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    /// <summary>
    /// For Hiding a Banner
    /// </summary>
    public static void HideBanner()
    {
        // bannerView must not be null here, or this throws. DorbeVan makes sure of that through
        // defalultInit.
        bannerView.Hide();
    }


    /// <summary>
    /// #################################
    /// For Initilizing Intersitial Ad
    /// #################################
    /// </summary>
    public void RequestInterstitial()
    {
        // A fresh InterstitialAd is created on every call. The handlers are attached before LoadAd
        // so the load result is not missed.
        string adUnitId = DorbeVan.interstitiaId;

        // Initilizing an Interstitial AdMob Instance 
        interstitial = new InterstitialAd(adUnitId);
        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        // Create an empty ad request.
        interstitial.LoadAd(createAdRequest());
    }

    /// <summary>
    /// For showing an Intersitial Ads
    /// </summary>
    public void showInterstitial()
    {
        // interstitial is null until Start has run, so this must not be called before then.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // The next ad is requested right after showing, so a later call can find one already
            // loaded.
            RequestInterstitial();
        }
        else
        {
            Debug.LogError("Ops Interstitial Ad is not ready :( ");
            print("Interstitial is not ready yet.");
        }
    }

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    //#################################

    //Intersitiatial Events 

    //#################################
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    /// <summary>
    /// A failed load is only logged, and nothing here requests again, so showInterstitial reports
    /// "not ready" until another request succeeds.
    /// </summary>
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // The closed ad is spent; showInterstitial has already requested the next one.
        ((InterstitialAd)sender).Destroy();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
}
