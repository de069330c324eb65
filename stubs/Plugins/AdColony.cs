// Stand-in for the AdColony plug-in. There is no ad network here: an ad is a blank
// placeholder. A request for a zone given to Configure answers with an ad of that zone;
// showing an ad requested with pre and post popups (a rewarded zone) grants its reward, then
// the ad closes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AdColony
{
	public class AppOptions
	{
		public AdOrientationType AdOrientation;
	}

	public class AdOptions
	{
		public bool ShowPrePopup;
		public bool ShowPostPopup;
	}

	public class InterstitialAd
	{
		public string ZoneId;
		internal bool rewarded;
	}

	public static class Ads
	{
		static readonly HashSet<string> zones = new HashSet<string>();

		public static event Action<InterstitialAd> OnRequestInterstitial;
		public static event Action<InterstitialAd> OnClosed;
		public static event Action<InterstitialAd> OnExpiring;
		public static event Action<string, bool, string, int> OnRewardGranted;

		public static void Configure(string appId, AppOptions appOptions, params string[] zoneIds)
		{
			zones.Clear();
			zones.UnionWith(zoneIds);
			Debug.Log("AdColony: configured app " + appId + " with zones " + string.Join(", ", zoneIds));
		}

		public static void RequestInterstitialAd(string zoneId, AdOptions adOptions)
		{
			if (string.IsNullOrEmpty(zoneId) || !zones.Contains(zoneId))
			{
				Debug.Log("AdColony: no ad for zone " + zoneId);
				return;
			}
			bool rewarded = adOptions != null && adOptions.ShowPrePopup && adOptions.ShowPostPopup;
			OnRequestInterstitial?.Invoke(new InterstitialAd { ZoneId = zoneId, rewarded = rewarded });
		}

		public static void ShowAd(InterstitialAd ad)
		{
			Debug.Log("AdColony: a blank ad was shown for zone " + ad.ZoneId);
			if (ad.rewarded)
			{
				OnRewardGranted?.Invoke(ad.ZoneId, true, "", 0);
			}
			OnClosed?.Invoke(ad);
		}
	}
}
