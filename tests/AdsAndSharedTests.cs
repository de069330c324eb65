/*
 * Xunit checks for the shared ad helpers and the small scripts that several games reuse. Each test
 * passes step strings to Play.Run and then reads the engine's printed lines, object lookups and
 * static fields. The ad tests build on the Ads setup. They check which ids are kept, where banners
 * go, how interstitials and AdColony zones load and show, and how rewards are paid. The rest cover
 * list contents, game state carried between scenes, objects kept across loads, mouse look,
 * held-button sound and the flare holder's rotation.
 */
using UnityEngine;
using Xunit;

public class AdsAndSharedTests
{
	/// <summary>
	/// One object named Ads carries the DorbeVan, AdmobScript and AdcolonyAds components together
	/// with every id the ad tests read back. The tests that need failures leave these ids out.
	/// </summary>
	const string Ads = "add:DorbeVan,AdmobScript,AdcolonyAds@Ads;AndroidBannerId=banner-1;AndroidInterstitialId=inter-1;AndroidUnityAdId=unity-1;"
		+ "AndroidAdcolonyAppID=app-1;AndroidInterstitialZoneID=zone-i;AndroidRewardedZoneID=zone-r;IosBannerId=ios-banner";

	[Fact]
	public void AdIdsAreKeptFromTheFirstHelperAndItsObjectSurvivesLoads()
	{
		// A second DorbeVan with its own banner id is added after the first. The checks below
		// expect the first helper's ids to win and the Second object to be gone, while Ads
		// survives the scene load that play triggers.
		Play.Run(Ads, "add:DorbeVan@Second;AndroidBannerId=banner-2", "add:mainscript", "call:play", "wait:0.1");
		Assert.Equal("banner-1", DorbeVan.bannerId);
		Assert.Equal("inter-1", DorbeVan.interstitiaId);
		Assert.Equal("unity-1", DorbeVan.unityId);
		Assert.Equal("app-1", DorbeVan.AdcolonyAppId);
		Assert.Equal("zone-i", DorbeVan.AdcolonyInterstitialZoneID);
		Assert.Equal("zone-r", DorbeVan.AdcolonyRewardedZoneID);
		Assert.Null(Engine.Lookup("Second"));
		Assert.NotNull(Engine.Lookup("Ads"));
		Assert.Equal("LoadingScene", Engine.LastLoad);
		// Exactly one TopLeft show and one Top hide are expected, so the later helper adds no
		// banner of its own.
		Assert.Equal(1, Play.Count("AdMob: banner shown at TopLeft"));
		Assert.Equal(1, Play.Count("AdMob: banner hidden at Top"));
	}

	[Fact]
	public void BannerGoesWhereEachSceneAsksAndHides()
	{
		Play.Run(Ads);
		// ABSOLUTE is expected to fall back to the Top position, the same place as TOP_CENTER.
		var positions = new[]
		{
			(BannerAdPostion.TOP_LEFT, "TopLeft"), (BannerAdPostion.TOP_CENTER, "Top"), (BannerAdPostion.TOP_RIGHT, "TopRight"),
			(BannerAdPostion.BOTTOM_LEFT, "BottomLeft"), (BannerAdPostion.BOTTOM_CENTER, "Bottom"), (BannerAdPostion.BOTTOM_RIGHT, "BottomRight"),
			(BannerAdPostion.ABSOLUTE, "Top"),
		};
		// The banner from the initial run sits at Top, so the first swap must hide and destroy a
		// Top banner.
		string last = "Top";
		foreach (var (position, shown) in positions)
		{
			DorbeVan.ShowAddBanner(position);
			// Each swap writes four lines: hide the old banner, an unchecked line, destroy the old
			// one, then show the new one. Hence the offsets 1, 3 and 4 from the end.
			Assert.EndsWith("banner shown at " + shown, Engine.Lines[Engine.Lines.Count - 1]);
			Assert.EndsWith("banner destroyed at " + last, Engine.Lines[Engine.Lines.Count - 3]);
			Assert.EndsWith("banner hidden at " + last, Engine.Lines[Engine.Lines.Count - 4]);
			last = shown;
		}
		// Three Top shows: the one from the initial run, TOP_CENTER and ABSOLUTE.
		Assert.Equal(3, System.Linq.Enumerable.Count(Engine.Lines, l => l.EndsWith("banner shown at Top")));
		DorbeVan.HideAddBanner();
		Assert.EndsWith("banner hidden at Top", Engine.Lines[Engine.Lines.Count - 1]);
	}

	[Fact]
	public void InterstitialShowsWhenLoadedAndTheNextIsRequested()
	{
		// A second AdmobScript on another object must not load a second interstitial, and that
		// object is expected to be gone.
		Play.Run(Ads, "add:AdmobScript@Second", "wait:0.1");
		Assert.Equal(1, Play.Count("HandleInterstitialLoaded event received."));
		Assert.Null(Engine.Lookup("Second"));

		Play.Run(Ads, "wait:0.1", "call:showInterstitial");
		Assert.True(Play.When("HandleInterstitialOpened event received") <= Play.When("HandleInterstitialClosed event received"));
		// Two loads: the first one, plus the request made when the shown ad closed.
		Assert.Equal(2, Play.Count("HandleInterstitialLoaded event received."));
		DorbeVan.ShowInterstitial();
		Assert.Equal(2, Play.Count("AdMob: a blank interstitial was shown"));

		// Without ids the load fails, and showing reports "not ready" instead of opening an ad.
		Play.Run("add:DorbeVan,AdmobScript@Ads", "wait:0.1", "call:showInterstitial");
		Assert.True(Play.Printed("HandleInterstitialFailedToLoad event received with message: No ad unit ID"));
		Assert.True(Play.Printed("Error: Ops Interstitial Ad is not ready :( "));
		Assert.False(Play.Printed("HandleInterstitialOpened"));
	}

	[Fact]
	public void AdColonyFilesAdsByZoneShowsThemAndRewards()
	{
		Play.Run(Ads, "wait:0.1", "call:PlayIntersitialAd");
		AdcolonyAds colony = AdcolonyAds.instance;
		Assert.True(Play.Printed("AdColony: configured app app-1 with zones zone-i, zone-r"));
		Assert.True(Play.Printed("AdColony: a blank ad was shown for zone zone-i"));
		Assert.Equal(2, Play.Count("Adcolony Interstitial Ad Registered"));
		Assert.True(colony.IsInterstitialAvailable() && colony.IsRewardedAvailable() && DorbeVan.IsAdcolonyRewardedAvailabe());

		// The ad stored for zone zone-i must stay in place after a request for an extra zone,
		// zone-x, that was added by reconfiguring.
		AdColony.InterstitialAd filed = colony._ad;
		AdColony.Ads.Configure("app-1", null, "zone-i", "zone-r", "zone-x");
		AdColony.Ads.RequestInterstitialAd("zone-x", null);
		Assert.Same(filed, colony._ad);

		int rewards = 0;
		AdcolonyAds.OnRewardedCompleted += () => rewards++;
		DorbeVan.ShowAdcolonyRewardedAd();
		DorbeVan.ShowAdcolonyInterstitial();
		// Only the rewarded show pays, so one reward is expected even though an interstitial is
		// shown right after it.
		Assert.Equal(1, rewards);
		Assert.True(Play.Printed("Adcolony Rewarded ad Closed"));
		// The rewarded ad is requested once at start and once more after it closes.
		Assert.Equal(2, Play.Count("Requesting Rewarded Video - Adcolony"));

		// AdcolonyAds is added again after the scene change. The checks expect no further
		// registrations beyond the two first ones, one reward, and no exception.
		Play.Run("add:DorbeVan@Ids;AndroidAdcolonyAppID=app-1;AndroidInterstitialZoneID=zone-i;AndroidRewardedZoneID=zone-r", "add:AdcolonyAds", "wait:0.1",
			"add:NextScene", "call:Scene3", "add:AdcolonyAds", "wait:0.1", "call:PlayRewardedAd");
		Assert.Equal(2, Play.Count("Adcolony Interstitial Ad Registered"));
		Assert.Equal(1, Play.Count("Give Reward To The User"));
		Assert.False(Play.Printed("Exception"));

		// Without ids neither kind of AdColony ad becomes available.
		Play.Run("add:DorbeVan,AdcolonyAds@Ads", "wait:0.1", "call:PlayIntersitialAd", "call:PlayRewardedAd");
		Assert.True(Play.Printed("Interstitial Ads not ready") && Play.Printed("Rewarded Ads not ready"));
		Assert.False(AdcolonyAds.instance.IsInterstitialAvailable() || AdcolonyAds.instance.IsRewardedAvailable());
	}

	[Fact]
	public void UnityAdPlaysThroughTheHelper()
	{
		Play.Run("add:Scene_10", "call:Next_Button");
		Assert.True(Play.Printed("Unity Ads: a blank video ad played"));
	}

	[Fact]
	public void ListBankListsOneToTen()
	{
		Play.Run("add:ListBank");
		Assert.Equal(10, ListBank.Instance.getListLength());
		for (int i = 0; i < 10; i++)
		{
			// Index i holds the text of i + 1, so index 0 reads "1" and index 9 reads "10".
			Assert.Equal((i + 1).ToString(), ListBank.Instance.getListContent(i));
		}
	}

	[Fact]
	public void GameStateCarriesFromOneSceneToTheNext()
	{
		Play.Run("add:scene4@Main", "call:buttonClickDresses:2", "call:nextButton1", "add:Scene3Cutting", "call:play");
		// The dress count of 2 chosen in scene4 must still be there after the cutting scene's play
		// sets the scene number to 9.
		Assert.Equal(9, LoadingScene.SceneNumber);
		Assert.Equal(2, GameManager.Instance.DressCount);
	}

	[Fact]
	public void MusicAndKeptObjectsSurviveLoadsOthersDoNot()
	{
		Play.Run("add:BgSoundScript@music", "add:DontDestroy@keeper", "add:RotateFlareHolder@other", "wait:0.1", "add:NextScene", "call:Scene3");
		Assert.NotNull(Engine.Lookup("music"));
		Assert.NotNull(Engine.Lookup("keeper"));
		Assert.Null(Engine.Lookup("other"));
	}

	[Fact]
	public void MouseLookTurnsOnTheAxesItIsSetTo()
	{
		Play.Run("add:MouseLook", "mouse:10,0", "mouse:10,10");
		// The second mouse move, 10 right and 10 up, is expected to give a yaw of 15 and a pitch
		// of 345, which is -15.
		Assert.Equal("(345, 15, 0)", Play.Obj("MouseLook").transform.localEulerAngles.ToString());
		Assert.True(Play.Get<Rigidbody>("MouseLook").freezeRotation);
		Play.Run("add:MouseLook", "mouse:10,0", "mouse:10,100");
		// A much larger upward move still stops the pitch at 300, which is -60.
		Assert.Equal("(300, 15, 0)", Play.Obj("MouseLook").transform.localEulerAngles.ToString());
		// With the axes set to MouseX only the yaw changes, and with MouseY only the pitch
		// changes.
		Play.Run("add:MouseLook;axes=MouseX", "mouse:10,10");
		Assert.Equal("(0, 15, 0)", Play.Obj("MouseLook").transform.localEulerAngles.ToString());
		Play.Run("add:MouseLook;axes=MouseY", "mouse:10,10");
		Assert.Equal("(345, 0, 0)", Play.Obj("MouseLook").transform.localEulerAngles.ToString());
	}

	[Fact]
	public void SoundPlaysWhileTheMouseButtonIsDown()
	{
		Play.Run("add:NewBehaviourScript", "press");
		Assert.True(Play.Get<AudioSource>("sound").isPlaying);
		// Releasing after half a second must stop the sound that the press started.
		Play.Run("add:NewBehaviourScript", "press", "wait:0.5", "release");
		Assert.False(Play.Get<AudioSource>("sound").isPlaying);
	}

	[Fact]
	public void FlareHolderTurnsAboutItsThreeAxes()
	{
		// After one second the rotation on all three axes must match these values, within 0.05
		// degrees.
		Play.Run("add:RotateFlareHolder", "wait:1");
		Vector3 turn = Play.Obj("RotateFlareHolder").transform.eulerAngles;
		Play.Near(329.56f, turn.x, 0.05f);
		Play.Near(297.03f, turn.y, 0.05f);
		Play.Near(4.98f, turn.z, 0.05f);
	}
}
