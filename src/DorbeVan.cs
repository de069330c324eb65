using UnityEngine;

/// <summary>
/// Holds the ad IDs entered in the Inspector and copies them into statics that AdmobScript and
/// AdcolonyAds read, along with static wrappers for showing ads.
/// </summary>
public class DorbeVan : MonoBehaviour
{
    //Singleton instance of this object
    public static DorbeVan instance;

    #region Admob
    [Header("Admob Ads IDs")]
    public string AndroidBannerId;
    public string AndroidInterstitialId;

    [Space(20)]
    public string IosBannerId;
    public string IosInterstitialId;
    #endregion

    #region Unity 
    [Header("Unity Ads IDs")]
    public string AndroidUnityAdId;
    public string IosUnityAdId;
    #endregion

    #region Adcolony 
    [Header("Adcolony Ads IDs")]
    public string AndroidAdcolonyAppID;
    public string AndroidInterstitialZoneID;
    public string AndroidRewardedZoneID;

    [Space(20)]
    public string iOSAdcolonyAppID;
    public string iOSInterstitialZoneID;
    public string iOSRewardedZoneID;
    #endregion

    #region useThis
    /// <summary>
    /// These statics are filled in only by the first instance's Awake. Other helpers must read them
    /// after that Awake has run.
    /// </summary>
    public static string bannerId;
    public static string interstitiaId;
    public static string unityId;
    public static string AdcolonyAppId;
    public static string AdcolonyInterstitialZoneID;
    public static string AdcolonyRewardedZoneID;
    #endregion

    /// <summary>
    /// Method to initialize the plugin instance
    /// </summary>
    void Awake()
    {
        // A duplicate is destroyed, so the statics keep the values from the first instance.
        if (instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
            // The statics always take the Android set of IDs.
            bannerId = AndroidBannerId;
            interstitiaId = AndroidInterstitialId;
            unityId = AndroidUnityAdId;
            AdcolonyAppId = AndroidAdcolonyAppID;
            AdcolonyInterstitialZoneID = AndroidInterstitialZoneID;
            AdcolonyRewardedZoneID = AndroidRewardedZoneID;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// This is to know if Default Banner Initiallization has been executed or not.
    /// </summary>
    public static bool defalultInit = false;

    #region Admob Banner Functions
    /// <summary>
    /// To show Banner Ad.
    /// </summary>
    /// <param name="pos">This parameter to specify the position of Banner</param>
    public static void ShowAddBanner(BannerAdPostion pos)
    {

        // To remove Banner Ad if already shown.
        if (!defalultInit)
        {
            // The first call creates a default top banner so that HideBanner has a banner to hide.
            // After that, every call hides the current banner and creates a new one at pos.
            AdmobScript.DefaultInitiliation();
            defalultInit = true;
        }
        AdmobScript.HideBanner();


        switch (pos)
        {
            case BannerAdPostion.TOP_LEFT:
                AdmobScript.InitBannerTopLeft();
                break;
            case BannerAdPostion.TOP_CENTER:
                AdmobScript.InitBannerTopCenter();
                break;
            case BannerAdPostion.TOP_RIGHT:
                AdmobScript.InitBannerTopRight();
                break;
            case BannerAdPostion.BOTTOM_LEFT:
                AdmobScript.InitBannerBottomLeft();
                break;
            case BannerAdPostion.BOTTOM_CENTER:
                AdmobScript.InitBannerBottomCenter();
                break;
            case BannerAdPostion.BOTTOM_RIGHT:
                AdmobScript.InitBannerBottomRight();
                break;

            // Any position not listed above falls back to top center.
            default:
                AdmobScript.InitBannerTopCenter();
                break;
        }


    }

    /// <summary>
    /// To hide Banner Ad.
    /// </summary>
    public static void HideAddBanner()
    {
        AdmobScript.HideBanner();
    }

    /// <summary>
    /// Intersitial Ad Calling Method
    /// </summary>
    public static void ShowInterstitial()
    {
        // AdmobScript.instance must already exist, or this throws.
        AdmobScript.instance.showInterstitial();
    }
    #endregion

    #region Unity
    /// <summary>
    /// To show Unity Ad.
    /// </summary>
    public static void ShowUnityAd()
    {
        UnityAdsHelper.ShowAd();
    }
    #endregion

    #region Adcolony
    /// <summary>
    /// To show Adcolony Intersitial 
    /// </summary>
    public static void ShowAdcolonyInterstitial()
    {
        // AdcolonyAds.instance is set in its Awake and must exist before this is called.
        AdcolonyAds.instance.PlayIntersitialAd();
    }

    /// <summary>
    /// To Check if Adcolony Rewarded Ad is available 
    /// </summary>
    /// <returns></returns>
    public static bool IsAdcolonyRewardedAvailabe()
    {
        return AdcolonyAds.instance.IsRewardedAvailable();
    }

    /// <summary>
    /// To Play Adcolony Rewarded Ad 
    /// </summary>
    public static void ShowAdcolonyRewardedAd()
    {
        AdcolonyAds.instance.PlayRewardedAd();
    }
    
    #endregion

}
