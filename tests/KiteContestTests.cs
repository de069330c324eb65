/*
 * Xunit checks for the kite contest game: the menu, level choice, kite selection, the contest,
 * thread collisions, the closing scene and the callout slide. Contest builds a run that sets saved
 * choices through prefs, waits out the intro and presses the contest buttons in their required
 * order. Tests then append more steps to that run. Selection likewise starts from the menu so that
 * the banner it shows is the one later hidden. The checks read positions, active and enabled
 * flags, PlayerPrefs, GameManager fields and the timing of sounds, particles and scene loads.
 */
using UnityEngine;
using Xunit;

public class KiteContestTests
{
	[Fact]
	public void MenuSlidesItsButtonsInAndPlayGoesToTheLoadingScreen()
	{
		Play.Run("add:mainscript", "wait:0.9");
		// At 0.9 s the buttons are still at their start; by 4.1 s they have slid to their places.
		Assert.Equal(0f, Play.Obj("moreGames").transform.position.x);
		Assert.Equal(0f, Play.Obj("play").transform.position.y);

		Play.Run("add:mainscript", "wait:4.1");
		Assert.True(Play.Printed("AdMob: banner shown at TopLeft"));
		Assert.Equal(1.5f, Play.Get<Camera>("Main Camera").aspect);
		Play.Near(0.83f, Play.Obj("rateUs").transform.position.x);
		Play.Near(2.83f, Play.Obj("moreGames").transform.position.x);
		Play.Near(-1.18f, Play.Obj("play").transform.position.y);
		Assert.True(Play.Get<AudioSource>("click").isPlaying);
		// The completion particle fires at 2.02 s, and GudP3 fires twice.
		Assert.Equal(2.02, Play.When("CompltPartical: ParticleSystem.Play"));
		Assert.Equal(2, Play.Count("GudP3: ParticleSystem.Play"));

		Play.Run("add:mainscript", "call:rateUs", "call:moregames", "call:play", "wait:0.1");
		Assert.True(Play.Printed("OpenURL https://play.google.com/store/apps/developer?id=com.example.kite.flying.fighting"));
		Assert.True(Play.Printed("OpenURL https://play.google.com/store/apps/developer?id=Sample%20Game%20House&hl=en"));
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.Equal(1, LoadingScene.SceneNumber);
		// After play, one background object is expected to remain and the menu's buttons to be
		// gone.
		Assert.NotNull(Engine.Lookup("b.g56 (1)"));
		Assert.Null(Engine.Lookup("rateUs"));
	}

	[Fact]
	public void LevelChoiceUnlocksOnlyTheSavedLevelAndLoadsTheGame()
	{
		// A saved levels value of 7 unlocks only button 7: its lock image is off, and the button
		// for level 6 does not exist.
		Play.Run("pref:levels=7", "add:loaodLevelScript", "wait:0.1");
		Assert.True(Play.Printed("AdMob: banner shown at BottomRight"));
		Assert.True(Play.Get<UnityEngine.UI.Button>("Button (7)").enabled);
		Assert.False(Play.Get<UnityEngine.UI.Image>("Image (7)").enabled);
		Assert.Null(Engine.Lookup("Button (6)"));

		// At 50, level 50 has no lock image, and a level click loads with scene number 2.
		Play.Run("pref:levels=50", "add:loaodLevelScript", "wait:0.1", "call:buttonClickLevel");
		Assert.Null(Engine.Lookup("Image (50)"));
		Assert.True(Play.Printed("click: AudioSource.Play"));
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.Equal(2, LoadingScene.SceneNumber);
	}

	// The menu comes first, as in the game: its banner is the one the selection screen hides.
	static readonly string[] Selection = { "add:mainscript", "call:play", "add:KitesSelection" };

	[Fact]
	public void KiteSelectionShowsEachSidesPickAndStoresBothForTheContest()
	{
		// Pick 3 shows the kite named with suffix 2, and pick 4 shows the Pakistani kite with
		// suffix 3. Both picks are stored in PlayerPrefs.
		Play.Run(Play.Then(Selection, "wait:8.2", "call:Selected_Kites_3", "call:Select_Kites_4"));
		Assert.True(Play.Printed("AdMob: banner hidden at TopLeft"));
		Assert.Null(Engine.Lookup("Loaded"));
		Assert.Null(Engine.Lookup("next-2"));
		Assert.True(Play.Obj("IndianKites (2)").activeSelf);
		Assert.False(Play.Obj("IndianKites (0)").activeSelf);
		Assert.True(Play.Obj("glowindian").activeSelf);
		Assert.True(Play.Obj("PakistanKites (3)").activeSelf);
		Assert.False(Play.Obj("PakistanKites (2)").activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("IndianKites"));
		Assert.Equal(4, PlayerPrefs.GetInt("PakistanKites"));

		// At 8.6 s both next markers are mid-slide, between -0.46 and -0.01.
		Play.Run(Play.Then(Selection, "wait:8.6"));
		float y = Play.Obj("next-2").transform.localPosition.y;
		Assert.InRange(y, -0.46f, -0.01f);
		Assert.InRange(Play.Obj("next-2 (1)").transform.localPosition.y, -0.46f, -0.01f);
	}

	[Fact]
	public void KiteSelectionNextButtonComesInOnlyWhenBothSidesHaveConfirmed()
	{
		// Confirming the Indian side disables its grid button, hides its arrow and glow, and moves
		// the glow to the Pakistani side. No next button appears yet.
		string[] picked = Play.Then(Selection, "call:Selected_Kites_1", "call:Select_Kites_2", "wait:0.1", "tap:btnindian=Indian_Grid_Button", "wait:3");
		Play.Run(picked);
		Assert.False(Play.Get<tk2dButton>("btnindian").enabled);
		Assert.False(Play.Obj("arrowindian").activeSelf);
		Assert.False(Play.Obj("glowindian").activeSelf);
		Assert.True(Play.Obj("glowpaki").activeSelf);
		Assert.Null(Engine.Lookup("nextBtn"));

		Play.Run(Play.Then(picked, "tap:btnindian=Indian_Grid_Button", "tap:btnpakistani=Pakistani_Grid_Button", "wait:3"));
		Assert.Equal(4, Play.Count("clicks: AudioSource.Play"));
		Assert.False(Play.Get<tk2dButton>("btnpakistani").enabled);
		// Four click sounds are expected in this run. Confirming the Pakistani side as well brings
		// the next button in to y 6.97.
		Play.Near(6.97f, Play.Obj("nextBtn").transform.localPosition.y);

		Play.Run(Play.Then(Selection, "call:next_Btn"));
		Assert.Equal("LoadingScene", Engine.LastLoad);
		// The selection screen's next button loads station 17, and Escape goes back to Main.
		Assert.Equal(17, LoadingScene.SceneNumber);

		Play.Run(Play.Then(Selection, "key:Escape"));
		Assert.Equal("Main", Engine.LastLoad);
	}

	// The contest's intro ends at about 27 s; then each button enables only the next one.
	static string[] Contest(int indianThreads, params string[] more)
	{
		// The fixed prefs are followed by a 28 s wait. Then come ready, left, right, down, up,
		// left and the reel button, each after the wait the previous one needs. `more` is appended
		// at the end.
		return Play.Then(new[]
		{
			"pref:IndianKites=3", "pref:PakistanKites=9", "pref:IndianBadges=9", "pref:IndianThreads=" + indianThreads,
			"pref:PakistaniThreads=4", "add:Competition", "wait:28", "tap:ready=Ready_Btn", "wait:1",
			"tap:left=Left_Btn", "wait:2", "tap:right=Right_Btn", "wait:2", "tap:down=Down_Btn", "wait:1.5",
			"tap:up=Up_Btn", "wait:2", "tap:left=Left_Btn", "wait:2", "tap:threads (7)=Charhi_Btn", "wait:2",
		}, more);
	}

	[Fact]
	public void ContestShowsTheSavedChoicesAndHoldCutsThePakistaniKite()
	{
		Play.Run("pref:IndianKites=3", "pref:PakistanKites=9", "pref:IndianBadges=9", "pref:IndianThreads=2",
			"pref:PakistaniThreads=4", "add:Competition", "wait:28");
		Assert.True(Play.Obj("IndianKites (2)").activeSelf);
		Assert.False(Play.Obj("IndianKites (0)").activeSelf);
		Assert.True(Play.Obj("PakistanKites (8)").activeSelf);
		Assert.True(Play.Obj("Indian_Badges (8)").activeSelf);
		Assert.True(Play.Obj("Paki_Badges (1)").activeSelf);
		Assert.False(Play.Obj("Paki_Badges (8)").activeSelf);
		Assert.True(Play.Obj("Indian_Threads (1)").activeSelf);
		Assert.True(Play.Obj("Indian_Long_Threads (1)").activeSelf);
		Assert.True(Play.Obj("Paki_Threads (3)").activeSelf);
		Assert.False(Play.Obj("Paki_Threads (0)").activeSelf);
		// With 2 Indian threads the winner value is 2. Each saved choice n shows the object with
		// suffix n - 1, so Paki_Badges (1) is shown even though no prefs set it.
		Assert.Equal(2, GameManager.Instance.win);
		Assert.True(Play.Obj("readGlow").activeSelf);
		Assert.True(Play.Get<tk2dButton>("ready").enabled);

		// Saved kite 10 shows suffix 9.
		Play.Run("pref:IndianKites=10", "add:Competition", "wait:0.1");
		Assert.True(Play.Obj("IndianKites (9)").activeSelf);
		Assert.False(Play.Obj("IndianKites (0)").activeSelf);

		// Holding after the button run with an even thread count cuts the Pakistani kite: it flies
		// up to y 9.36, India's callout drops to 4.5 and only the India win sound plays.
		Play.Run(Contest(2, "tap:Hold=Hold_Btn", "wait:10"));
		Assert.False(Play.Get<tk2dButton>("Hold").enabled);
		Play.Near(9.36f, Play.Obj("PakistanKites").transform.localPosition.y);
		Play.Near(4.5f, Play.Obj("Indiacallout").transform.localPosition.y);
		Assert.True(Play.Printed("indiawins: AudioSource.Play"));
		Assert.False(Play.Printed("pakistanwins"));

		Play.Run(Contest(2, "tap:Hold=Hold_Btn", "wait:13"));
		// 13 s after hold, the India closing scene loads.
		Assert.Equal("lastsceneindia", Engine.LastLoad);
	}

	[Fact]
	public void ContestWithAnOddThreadCutsTheIndianKite()
	{
		// Five threads gives a winner value of 1. The Indian kite flies off to 9.53 and only the
		// Pakistan win sound plays.
		Play.Run(Contest(5, "tap:Hold=Hold_Btn", "wait:10"));
		Assert.Equal(1, GameManager.Instance.win);
		Play.Near(9.53f, Play.Obj("IndianKites").transform.localPosition.y);
		Play.Near(4.5f, Play.Obj("Pakistancallout").transform.localPosition.y);
		Assert.True(Play.Printed("pakistanwins: AudioSource.Play"));
		Assert.False(Play.Printed("indiawins"));
	}

	[Fact]
	public void ContestButtonsWorkOnlyInTurnAndOnlyOnce()
	{
		// Extra taps of left, ready and the reel button after the full run leave left at 2 and the
		// reel count at 1. Hold stays enabled, and left and the reel button stay disabled.
		Play.Run(Contest(2, "tap:left=Left_Btn", "tap:ready=Ready_Btn", "tap:threads (7)=Charhi_Btn", "wait:1"));
		Assert.Equal(2, Play.Obj("Competition").GetComponent<Competition>().left);
		Assert.Equal(1, Play.Obj("Competition").GetComponent<Competition>().charhi);
		Assert.True(Play.Get<tk2dButton>("Hold").enabled);
		Assert.False(Play.Get<tk2dButton>("left").enabled);
		Assert.False(Play.Get<tk2dButton>("threads (7)").enabled);

		Play.Run("add:Competition", "key:Escape");
		// Escape in the contest returns to kite selection, and next loads station 16.
		Assert.Equal("SelectionKitesScenes", Engine.LastLoad);
		Play.Run("add:Competition", "call:next_Btn");
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.Equal(16, LoadingScene.SceneNumber);
	}

	[Fact]
	public void ThreadCrossingFiresTheSpiralsOncePerThread()
	{
		// Two entries of the same thread fire the spiral once and disable that thread's collider.
		// The checks also expect two "Collider" log lines across the three entries.
		Play.Run("add:CompetitionSceneCollider", "enter:threads (3)p", "enter:threads (3)p", "enter:kite");
		Assert.Equal(1, Play.Count("Spiral (2): ParticleSystem.Play"));
		Assert.True(Play.Get<AudioSource>("ps").isPlaying);
		Assert.False(Play.Get<BoxCollider>("threads (3)p").enabled);
		Assert.Equal(2, Play.Count("Log: Collider"));
	}

	[Fact]
	public void ClosingSceneDrumsDancesAndBringsTheNextButton()
	{
		string[] scene = { "add:mainscript", "call:play", "add:lastsceneindia" };
		Play.Run(Play.Then(scene, "wait:30"));
		Assert.True(Play.Printed("AdMob: banner shown at TopLeft"));
		Assert.Null(Engine.Lookup("bgs"));
		// The drums are expected to start in order (1), (2), (3), then (4), then the unsuffixed
		// one, with (3) starting no earlier than (2) stops, allowing 0.01 s.
		Assert.True(Play.When("dhools (2): AudioSource.Play") > Play.When("dhools (1): AudioSource.Play"));
		Assert.True(Play.When("dhools (3): AudioSource.Play") > Play.When("dhools (2): AudioSource.Stop") - 0.01);
		Assert.True(Play.When("dhools: AudioSource.Play") > Play.When("dhools (4): AudioSource.Play"));
		Assert.True(Play.Get<AudioSource>("dhools").isPlaying);
		Assert.False(Play.Get<AudioSource>("dhools (4)").isPlaying);
		Assert.True(Play.Get<Animator>("Character (1)").enabled);
		Assert.True(Play.Get<Animator>("sikh").enabled);
		Assert.True(Play.Get<Animator>("sikhni").enabled);
		Assert.NotEqual(0f, Play.Obj("sikhni").transform.localEulerAngles.z);
		// By 30 s the next button has arrived at (0, -0.5).
		Play.Near(0f, Play.Obj("nextBtn").transform.localPosition.x);
		Play.Near(-0.5f, Play.Obj("nextBtn").transform.localPosition.y);

		Play.Run(Play.Then(scene, "call:next_Btn"));
		Assert.Equal("LoadingScene", Engine.LastLoad);
		// Next from the closing scene sets scene number 0, and Escape returns to kite selection.
		Assert.Equal(0, LoadingScene.SceneNumber);
		Play.Run(Play.Then(scene, "key:Escape"));
		Assert.Equal("SelectionKitesScenes", Engine.LastLoad);
	}

	[Fact]
	public void CalloutSlidesDownThenBackUp()
	{
		// At 2.6 s the callout is down near y 1, and by 5.3 s it is back up at 4.5.
		Play.Run("add:Callouts", "wait:2.6");
		Play.Near(1f, Play.Obj("Callouts").transform.localPosition.y, 0.05f);
		Play.Run("add:Callouts", "wait:5.3");
		Play.Near(4.5f, Play.Obj("Callouts").transform.localPosition.y);
	}
}
