using UnityEngine;
using AdColony;

/// <summary>
/// Keeps the most recently loaded AdColony interstitial and rewarded ads, and requests a
/// replacement after either one closes or expires.
/// </summary>
public class AdcolonyAds : MonoBehaviour
{
    //Singleton instance of this object
    public static AdcolonyAds instance;

    //Instances of Interstitial and rewarded Ad 
    public InterstitialAd _ad;
    public InterstitialAd _rewardedAd;

    //Action function to Invoke 
    public static event actionRewardedCompleted OnRewardedCompleted;

    //The handlers given to the static AdColony events, kept so that OnDestroy can remove them
    System.Action<InterstitialAd> onRequestInterstitial, onClosed, onExpiring;
    System.Action<string, bool, string, int> onRewardGranted;
    
    /// <summary>
    /// Method to set the singleton instance
    /// </summary>
    void Awake()
    {
        // Each Awake overwrites the instance, so the last object to wake is the one the static
        // calls reach.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // This runs in Start, so it comes after every Awake in the scene and the DorbeVan static
        // IDs are already filled in.
        InitAdcolony();
        
    }

    /// <summary>
    /// Method to initialize the Adcolony instance
    /// </summary>
    void InitAdcolony()
    {
        /// <summary>
        /// Configure your Adcolony plugin 
        /// </summary>
         ConfigureAds();

        /// <summary>
        /// Setup your Ad for receiving a callback 
        /// </summary>
         RegisterForAdsCallbacks();
        
        /// <summary>
        /// For requesting ads from your imported ad 
        /// </summary>
         forRequesting();
        
    }

    /// <summary>
    /// For requesting ads fro your Adcolony Id 
    /// </summary>
    public void forRequesting()
    {
        // Both requests report back through OnRequestInterstitial, and the zone ID tells the
        // callback which field to fill.
        RequestIntersitialAd();
        RequestRewardedAd();
    }

    /// <summary>
    /// A generic configuration function to help keep track of which AdColony Ids
    /// pertain to which platform. This saves headaches and is better encapsulation
    /// when calling AdColony.Ads.Configure(Platform platform)
    /// </summary>
    public void ConfigureAds()
    {
        /// <summary>
        /// Optional app options object you can use to store some optional data and pass it
        /// when AdColony.Ads.Configure is called
        /// </summary>
        AppOptions options = new AppOptions
        {
            AdOrientation = AdColony.AdOrientationType.AdColonyOrientationAll
        };

        /// <summary>
        /// Tell the AdColony plugin which ad zones we will be using. Configure is also where the myAppid parameter goes as the first parameter.
        /// </summary>

        AdColony.Ads.Configure(DorbeVan.AdcolonyAppId,

        options,

        DorbeVan.AdcolonyInterstitialZoneID, 
        
        DorbeVan.AdcolonyRewardedZoneID
        ); 
        
    }

    /// <summary>
    /// Registers our callback function for each type of asynchronous event that might occur.
    /// </summary>
    public void RegisterForAdsCallbacks()
    {
        /// <summary>
        /// Whenever a request has finished we make sure to call the right callback function corresponding to our interstitial or rewarded zone.
        /// </summary>
        AdColony.Ads.OnRequestInterstitial += onRequestInterstitial = ad => 
        {
            // An ad from a zone that is neither configured ID is ignored.
            if (ad.ZoneId == DorbeVan.AdcolonyInterstitialZoneID)
            {
                Debug.Log("Adcolony Interstitial Ad Registered");
                _ad = ad;
            }
            else if (ad.ZoneId == DorbeVan.AdcolonyRewardedZoneID)
            {
                Debug.Log("Adcolony Rewarded Ad Registered");
                _rewardedAd = ad;
            }

        };

        /// <summary>
        /// We can then use this value to request new ads AFTER a previous ad has been closed. This is especially useful for video ads since we can only
        /// use completed video ads.
        /// </summary> 
        AdColony.Ads.OnClosed += onClosed = ad => 
        {
            if (ad.ZoneId == DorbeVan.AdcolonyInterstitialZoneID)
            {
                Debug.Log("Adcolony Interstitial ad Closed");
                // The closed ad is spent: _ad stays empty until the new request's callback fills it.
                _ad = null;
                RequestIntersitialAd();
            }
            else if (ad.ZoneId == DorbeVan.AdcolonyRewardedZoneID)
            {
                Debug.Log("Adcolony Rewarded ad Closed");
                _rewardedAd = null;
                RequestRewardedAd();
            }
        };
        
        /// <summary>
        /// Callbacks can also be used to inform us when a previously shown ad will not be available anymore for us to show.
        /// </summary>
        AdColony.Ads.OnExpiring += onExpiring = ad => 
        {
            if (ad.ZoneId == DorbeVan.AdcolonyInterstitialZoneID)
            {
                Debug.Log("Adcolony Interstitial ad Expire And Requesting new Ad");
                _ad = null;
                RequestIntersitialAd();
            }
            else if (ad.ZoneId == DorbeVan.AdcolonyRewardedZoneID)
            {
                Debug.Log("Adcolony Rewarded ad Expire And Requesting new Ad");
                _rewardedAd = null;
                RequestRewardedAd();
            }
        };

        /// <summary>
        /// Event for receiving callbacks after a reward certain had been completed by the user on our rewarded ad.
        /// </summary>
        AdColony.Ads.OnRewardGranted += onRewardGranted = (zoneId, success, name, amount) => { 
            // Only a successful grant rewards the user, and only if a handler has subscribed.
            if (success)
            {
                Debug.Log("Give Reward To The User");
                OnRewardedCompleted?.Invoke();
            }
            };        
        
    }

    /// <summary>
    /// Removes this object's handlers from the static AdColony events, so a scene that is loaded
    /// again does not add a second set beside them.
    /// </summary>
    void OnDestroy()
    {
        AdColony.Ads.OnRequestInterstitial -= onRequestInterstitial;
        AdColony.Ads.OnClosed -= onClosed;
        AdColony.Ads.OnExpiring -= onExpiring;
        AdColony.Ads.OnRewardGranted -= onRewardGranted;
    }

    /// <summary>
    /// Requests a new interstitial ad for the corresponding to our interstitial zone id
    /// </summary>
    public void RequestIntersitialAd()
    {
        Debug.Log("Requesting Interstitial - Adcolony");
        AdColony.Ads.RequestInterstitialAd(DorbeVan.AdcolonyInterstitialZoneID, null);
    }

    /// <summary>
    /// Public function you can call to check if an interstitial ad is available and to show it if available.
    /// </summary>
    public void PlayIntersitialAd()
    {
        // _ad is null until an interstitial request has completed, and again once that ad closes.
        if(_ad != null)
        {
            AdColony.Ads.ShowAd(_ad);
        }
        else
        {
            Debug.Log("Interstitial Ads not ready");
        }
    }

    /// <summary>
    /// Function for checking whether our most recent cached/requested interstitial ad is
    /// ready for us to show.
    /// </summary>
    /// <returns></returns>
    public bool IsInterstitialAvailable()
    {
        return _ad != null;
    }

   
    /// <summary>
    /// Function to request a rewarded ad. We first start by creating an options object which we can use to pass in extra parameters.
    /// In this case, we ask for a prompt to be shown to the user before and after the ad.
    /// We then request an interstitial ad passing in the rewarded zone ID and our ad options.
    /// </summary>
    public void RequestRewardedAd()
    {
        Debug.Log("Requesting Rewarded Video - Adcolony");
        AdOptions options = new AdOptions
        {
          ShowPrePopup = true,
          ShowPostPopup = true
        };
        // The rewarded zone is requested through the interstitial call. The options add a popup
        // before the ad and another after it.
        AdColony.Ads.RequestInterstitialAd(DorbeVan.AdcolonyRewardedZoneID, options);
    }

    /// <summary>
    /// Public function you can call to play Rewarded Ad 
    /// </summary>
    public void PlayRewardedAd()
    {
        if(_rewardedAd != null)
        {
            AdColony.Ads.ShowAd(_rewardedAd);
        }
        else
        {
            Debug.Log("Rewarded Ads not ready");
        }
    }

    /// <summary>
    /// Function for checking whether our most recent cached/requested rewarded ad is
    /// ready for us to show
    /// </summary>
    /// <returns></returns>
    public bool IsRewardedAvailable()
    {
        return _rewardedAd != null;
    }

    /// <summary>
    /// Its an Action method, which will be called when rewarded Ad is watched completely 
    /// </summary>
    public delegate void actionRewardedCompleted();
}
