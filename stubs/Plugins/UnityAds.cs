// Stand-in for the Unity Ads plug-in. There is no ad network here: a video ad is a blank
// placeholder and showing one prints that it played.
using UnityEngine;

public static class UnityAdsHelper
{
	public static void ShowAd()
	{
		Debug.Log("Unity Ads: a blank video ad played");
	}
}

namespace UnityEngine.Advertisements
{
}

namespace UnityEngine.Advertisements.Android
{
}
