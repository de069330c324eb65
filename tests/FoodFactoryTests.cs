/*
 * Xunit checks for the food factory game, scene by scene. The menu opens it, then come digging,
 * the truck, washing, the switches, the mixer, capping, the ketchup filler, the counter, the bag
 * and both exit dialogs. Each test drives the scene through Play.Run with taps, calls, waits and
 * collisions. It then checks object positions, enabled flags, and sounds or particles played,
 * counted or timed from the engine's lines. Most scenes end with a test that their next button
 * sets LoadingScene.SceneNumber to the following station and loads LoadingScene. Repeated taps
 * check that buttons lock themselves against a second press.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FoodFactoryTests
{
	[Fact]
	public void FactoryMenuShowsItsTitleOneSpriteASecond()
	{
		Play.Run("add:MainMenu", "wait:0.5");
		Assert.True(Play.Printed("AdMob: banner shown at BottomLeft"));
		Assert.True(Play.Get<AudioSource>("particle1 (1)").isPlaying);
		Assert.True(Play.Get<ParticleSystem>("Spiral_02.1.2 Fairydust").isPlaying);
		// At half a second only the first title sprite is showing, and sprite "2" does not exist
		// yet.
		Assert.True(Play.Get<SpriteRenderer>("1").enabled);
		Assert.Null(Engine.Lookup("2"));

		Play.Run("add:MainMenu", "wait:3.1");
		// After 3.1 s the title has settled at this position and tilt, and the fourth sprite is
		// on.
		Assert.Equal("(-189, 185, -9000)", Play.Obj("tittle").transform.localPosition.ToString());
		Assert.Equal("(10, 10, 0)", Play.Obj("tittle").transform.localEulerAngles.ToString());
		Assert.True(Play.Get<SpriteRenderer>("4").enabled);
	}

	[Fact]
	public void FactoryPlayButtonLocksItselfThenLoadsTheFirstStation()
	{
		// Play is tapped twice, but the button disables itself, so the tick sound and hit particle
		// play only once.
		Play.Run("add:MainMenu", "tap:Play_Button=PlayButton", "tap:Play_Button=PlayButton", "call:rateus", "call:moregames", "wait:0.9");
		Assert.False(Play.Get<Button>("Play_Button").enabled);
		Assert.Equal(1, Play.Count("tickS: AudioSource.Play"));
		Assert.Equal(1, Play.Count("Hit_03: ParticleSystem.Play"));
		Assert.True(Play.Printed("OpenURL http://itunes.com/apps/selnoria/kitchen.ketchup.factory"));
		Assert.True(Play.Printed("OpenURL http://itunes.com/apps/selnoria"));
		// After 0.9 s nothing has loaded yet; the load comes later.
		Assert.Null(Engine.LastLoad);

		Play.Run("add:MainMenu", "tap:Play_Button=PlayButton", "wait:1.1");
		// The load is expected about 1.02 s after the tap, to two decimals, with station 1 chosen.
		Assert.Equal(1.02, Play.When("LoadScene LoadingScene"), 2);
		Assert.Equal(1, LoadingScene.SceneNumber);
	}

	[Fact]
	public void DiggingToolDigsTheHoleThenBothMudHeaps()
	{
		Play.Run("add:Scene_1", "call:Play_Start", "wait:1.1");
		// One second in, the tool has reached its first spot and dug hole1, but neither mud heap
		// exists yet.
		Assert.Equal("(172, -187, 0)", Play.Obj("diging-tooll").transform.position.ToString());
		Assert.True(Play.Get<SpriteRenderer>("hole1").enabled);
		Assert.Null(Engine.Lookup("mud (1)"));

		Play.Run("add:Scene_1", "call:Play_Start", "wait:42");
		Assert.True(Play.Get<SpriteRenderer>("mud (1)").enabled);
		Assert.True(Play.Get<SpriteRenderer>("mud (2)").enabled);
		// By 42 s both heaps are on and the tool has moved left to x -4.66.
		Assert.Equal("(-4.66, -187, 0)", Play.Obj("diging-tooll").transform.position.ToString());
	}

	[Fact]
	public void TruckDrivesTheBackgroundAndBringsTheNextButton()
	{
		Play.Run("add:Scene_2", "wait:3.1", "call:Truck_Move_Button", "wait:2");
		Assert.True(Play.Printed("AdMob: banner shown at TopLeft"));
		Assert.True(Play.Get<Animator>("tyre").enabled);
		Assert.True(Play.Get<Animator>("tyre (1)").enabled);
		// Two seconds after the truck starts, the next button exists but is inactive, parked at
		// its start position.
		Assert.False(Play.Obj("Next_Button (1)").activeSelf);
		Assert.Equal("(-356, -239, 0)", Play.Obj("Next_Button (1)").transform.localPosition.ToString());

		Play.Run("add:Scene_2", "call:Truck_Move_Button", "wait:8.2", "call:Next_Button_Scene3");
		// Once the truck has finished, the next button leads to station 3.
		Assert.Equal(3, LoadingScene.SceneNumber);
		Assert.Equal("LoadingScene", Engine.LastLoad);
	}

	[Fact]
	public void TruckStopsItsTyresAfterFiveSeconds()
	{
		Play.Run("add:Scene_2", "call:Truck_Move_Button", "wait:8.2");
		// After 8.2 s the background has stopped at x -7, the tyres have stopped animating and the
		// next-scene object is in place.
		Assert.Equal("(-7, 0.93, 0)", Play.Obj("bg").transform.position.ToString());
		Assert.False(Play.Get<Animator>("tyre").enabled);
		Assert.False(Play.Get<Animator>("tyre (1)").enabled);
		Assert.Equal("(311, -259, 0)", Play.Obj("next scene").transform.localPosition.ToString());
	}

	/// <summary>
	/// Shower is tapped before any tomato and again while a wash runs. Each tomato is then moved in
	/// and washed, with a 3.1 s wait per wash.
	/// </summary>
	static readonly string[] Washing =
	{
		"add:Scene_3", "tap:Shower_Button=Shower_Button",
		"tap:tamatoo_Button=Tomatoo_Move", "tap:Shower_Button=Shower_Button", "tap:Shower_Button=Shower_Button", "wait:3.1", "tap:Shower_Button=Shower_Button",
		"tap:tamatoo_Button=Tomatoo_Move", "tap:Shower_Button=Shower_Button", "wait:3.1", "tap:Shower_Button=Shower_Button",
		"tap:tamatoo_Button=Tomatoo_Move", "tap:Shower_Button=Shower_Button", "wait:3.1", "tap:Shower_Button=Shower_Button", "wait:3.1",
	};

	[Fact]
	public void WashingTakesThreeTomatoesUnderTheShowerInTurn()
	{
		Play.Run(Washing);
		Assert.True(Play.Printed("AdMob: banner shown at TopRight"));
		// The extra taps are ignored: each of the three tomatoes plays the water sound twice and
		// stops the shower particles once.
		Assert.Equal(6, Play.Count("water_pour (1): AudioSource.Play"));
		Assert.Equal(3, Play.Count("shower_particl1: ParticleSystem.Stop"));
		// Each washed tomato ends at its own x, 8.56, 7.56 and 6.89, and then the shower button is
		// disabled.
		Assert.Equal("(8.56, -0.08, 0)", Play.Obj("tomato").transform.localPosition.ToString());
		Assert.Equal("(7.56, -0.08, 0)", Play.Obj("tomato (1)").transform.localPosition.ToString());
		Assert.Equal("(6.89, -0.08, 0)", Play.Obj("tomato (2)").transform.localPosition.ToString());
		Assert.Equal("(2.34, 0.15, 0)", Play.Obj("Next_Button").transform.localPosition.ToString());
		Assert.False(Play.Get<Button>("Shower_Button").enabled);

		Play.Run("add:Scene_3", "call:Next_Button");
		// The washing station's next button leads to station 4.
		Assert.Equal(4, LoadingScene.SceneNumber);
		Assert.Equal("LoadingScene", Engine.LastLoad);
	}

	/// <summary>
	/// Builds a run of scene 6 that works the first `last` switches in order. Each switch is
	/// tapped, tapped again after 2.1 s, and followed by a 5 s wait. For example, Switches(2) runs
	/// Button_On_1 and then Button_On_2, with 3.1 s of intro before them.
	/// </summary>
	static string[] Switches(int last)
	{
		string[] names = { "On_Button=Button_On_1", "On_Button (1)=Button_On_2", "On_Button (2)=Button_On_3", "On_Button (3)=Button_On_4" };
		return new[] { "add:Scene_6@Scene__6", "wait:3.1" }
			.Concat(names.Take(last).SelectMany(n => new[] { "tap:" + n, "wait:2.1", "tap:" + n, "wait:5" })).ToArray();
	}

	[Fact]
	public void SwitchesRunInTurnAndSlideTheBackboxAlong()
	{
		// Tapping the second switch out of turn does nothing. The fourth switch stays disabled,
		// the backbox stays at -2.62 and no hit effect plays.
		Play.Run("add:Scene_6@Scene__6", "wait:3.1", "tap:On_Button (1)=Button_On_2");
		Assert.False(Play.Get<Button>("On_Button (3)").enabled);
		Assert.Equal(-2.62f, Play.Obj("backbox").transform.localPosition.x);
		Assert.False(Play.Printed("Hit_03 (1)"));

		Play.Run(Switches(1));
		// After the first switch the backbox has slid to -0.82, and the turn passes from the first
		// button to the second.
		Assert.Equal(-0.82f, Play.Obj("backbox").transform.localPosition.x);
		Assert.True(Play.Get<Button>("On_Button (1)").enabled);
		Assert.False(Play.Get<Button>("On_Button").enabled);

		Play.Run(Switches(3));
		// The backbox reaches 3.2 after three switches and 9.55 after all four plus 3 s, when
		// mybutton appears.
		Assert.Equal(3.2f, Play.Obj("backbox").transform.localPosition.x);
		Play.Run(Play.Then(Switches(4), "wait:3"));
		Assert.Equal(9.55f, Play.Obj("backbox").transform.localPosition.x);
		Assert.True(Play.Obj("mybutton").activeSelf);

		Play.Run("add:Scene_6@Scene__6", "call:Next_Button");
		// The switches station's next button leads to station 7.
		Assert.Equal(7, LoadingScene.SceneNumber);
		Assert.Equal("LoadingScene", Engine.LastLoad);
	}

	[Fact]
	public void MixerShakesUntilTheSecondButtonThenGoesOn()
	{
		Play.Run("add:Scene_7", "call:Button_On", "wait:0.31");
		// While shaking, the mixer is tilted, the second counter replaces the first and the
		// juicing sound plays.
		Assert.NotEqual(0f, Play.Obj("mixer").transform.localEulerAngles.z);
		Assert.False(Play.Obj("shake_counter").activeSelf);
		Assert.True(Play.Obj("shake_counter1").activeSelf);
		Assert.True(Play.Get<AudioSource>("jg-032316-sfx-juicer-juicing-vegetables (1)").isPlaying);

		// The second button stops the shake tween and the sound. Next is tapped twice, so only one
		// load is pending, and 1.4 s after the tap nothing has loaded yet.
		Play.Run("add:Scene_7", "call:Button_On", "wait:0.5", "call:Button_On1", "wait:0.5", "tap:Next_Button=Next_button_click", "tap:Next_Button=Next_button_click", "wait:1.4");
		Assert.Empty(Engine.Components(Play.Obj("mixer")).OfType<iTween>());
		Assert.False(Play.Get<AudioSource>("jg-032316-sfx-juicer-juicing-vegetables (1)").isPlaying);
		Assert.True(Play.Obj("Next_button").activeSelf);
		Assert.False(Play.Get<Button>("Next_Button").enabled);
		Assert.Equal(2, Play.Count("particle1 (1): AudioSource.Play"));
		Assert.Null(Engine.LastLoad);

		Play.Run("add:Scene_7", "tap:Next_Button=Next_button_click", "wait:1.5");
		// With 1.5 s after a single tap the load has happened, so the delay lies between 1.4 and
		// 1.5 s.
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.Equal(8, LoadingScene.SceneNumber);
	}

	[Fact]
	public void CappingCapsThreeBottlesThenBringsTheBox()
	{
		// A double tap caps only one bottle. After 10.5 s the cap is on, the two bottles have
		// shifted to 0.69 and -0.68, and the button is enabled again.
		Play.Run("add:Scene_9", "wait:3", "tap:on_Button=On_Button1", "tap:on_Button=On_Button1", "wait:10.5");
		Assert.Equal(1, Play.Count("Hit_03: ParticleSystem.Play"));
		Assert.True(Play.Get<SpriteRenderer>("cap").enabled);
		Assert.Equal(0.69f, Play.Obj("bottle").transform.localPosition.x);
		Assert.Equal(-0.68f, Play.Obj("bottle (1)").transform.localPosition.x);
		Assert.True(Play.Get<Button>("on_Button").enabled);

		Play.Run("add:Scene_9", "wait:3", "tap:on_Button=On_Button1", "wait:10.5", "tap:on_Button=On_Button1", "wait:10.5",
			"tap:on_Button=On_Button1", "wait:6", "tap:on_Button=On_Button1");
		Assert.True(Play.Get<SpriteRenderer>("cap1").enabled);
		Assert.True(Play.Get<SpriteRenderer>("cap2").enabled);
		Assert.Equal("(2.57, -1.85, 0)", Play.Obj("box").transform.localPosition.ToString());
		Assert.True(Play.Get<BoxCollider>("bottle").enabled && Play.Get<BoxCollider>("bottle (1)").enabled && Play.Get<BoxCollider>("bottle (2)").enabled);
		Assert.False(Play.Get<Button>("on_Button").enabled);
		Assert.Equal(3, Play.Count("Hit_03: ParticleSystem.Play"));

		Play.Run("add:Scene_9", "call:Next_Button");
		// The capping station's next button leads to station 10.
		Assert.Equal(10, LoadingScene.SceneNumber);
		Assert.Equal("LoadingScene", Engine.LastLoad);
	}

	[Fact]
	public void KetchupFillsTheBottleAndBringsTheNextButton()
	{
		// A double tap fills once. The ketchup button disables itself and the layer starts to show
		// and animate, with the click sound played once.
		Play.Run("add:Scene_10", "tap:Button=Ketchup_Button", "tap:Button=Ketchup_Button", "wait:10");
		Assert.False(Play.Get<Button>("Button").enabled);
		Assert.True(Play.Get<SpriteRenderer>("layer").enabled);
		Assert.True(Play.Get<Animator>("layer").enabled);
		Assert.Equal(1, Play.Count("click4 (1): AudioSource.Play"));

		// After 12.6 s the layer and cap are hidden, the on button is gone and the next button
		// sits at x 2.55.
		Play.Run("add:Scene_10", "tap:Button=Ketchup_Button", "wait:12.6");
		Assert.False(Play.Get<SpriteRenderer>("layer").enabled);
		Assert.False(Play.Get<SpriteRenderer>("cap").enabled);
		Assert.False(Play.Obj("button_on").activeSelf);
		Assert.Equal("(2.55, 0, 0)", Play.Obj("next_Button").transform.position.ToString());

		Play.Run("add:Scene_10", "call:Next_Button");
		// This next button plays a video ad before loading station 11.
		Assert.True(Play.Printed("Unity Ads: a blank video ad played"));
		Assert.Equal(11, LoadingScene.SceneNumber);
		Assert.Equal("LoadingScene", Engine.LastLoad);
	}

	[Fact]
	public void CounterMovesTheBoxThenTheCalculatorThenShowsTheHand()
	{
		// One second in, the hand does not exist yet. By three seconds the box and calculator have
		// moved and the hand is showing.
		Play.Run("add:counter3Script", "wait:1");
		Assert.Null(Engine.Lookup("hand"));
		Play.Run("add:counter3Script", "wait:3");
		Assert.Equal(-1.23f, Play.Obj("box-pack").transform.position.x);
		Assert.Equal(-3.48f, Play.Obj("Calculator").transform.position.x);
		Assert.True(Play.Get<SpriteRenderer>("hand").enabled);
	}

	[Fact]
	public void CakeInTheBagCelebratesOnce()
	{
		// The cake enters twice, then another object enters. The checks expect one celebration:
		// the cake's collider and tag are turned off and happy plays once at 1.02 s.
		Play.Run("add:collision@bag-back", "enter:cakelast", "enter:cakelast", "enter:other", "wait:2");
		Assert.False(Play.Get<BoxCollider>("cakelast").enabled);
		Assert.False(Play.Get<SpriteRenderer>("tag20").enabled);
		Assert.Equal(1, Play.Count("happy: AudioSource.Play"));
		Assert.Equal(1.02, Play.When("happy: AudioSource.Play"));
		Assert.Equal(-2.2f, Play.Obj("next2").transform.position.y);
		Assert.True(Play.Get<ParticleSystem>("Gud4").isPlaying);

		// An object other than the cake must not start the celebration.
		Play.Run("add:collision@bag-back", "enter:other", "wait:2");
		Assert.False(Play.Printed("happy"));
	}

	[Fact]
	public void ExitDialogLocksTheMenuAndAnswersEachChoice()
	{
		// Escape opens the exit dialog and disables the three menu buttons behind it.
		Play.Run("add:exit_script", "key:Escape");
		Assert.True(Play.Obj("exit").activeSelf);
		Assert.False(Play.Get<Button>("play").enabled || Play.Get<Button>("rateus").enabled || Play.Get<Button>("more").enabled);

		// Choices 1, 4, 9 and 3 are made in turn. The checks expect the two store links to open,
		// three log lines to be written, and the dialog to be closed with the menu buttons enabled
		// again.
		Play.Run("add:exit_script", "key:Escape", "call:exit_btns:1", "call:exit_btns:4", "call:exit_btns:9", "call:exit_btns:3");
		Assert.True(Play.Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.weddingtailorfashion"));
		Assert.True(Play.Printed("OpenURL https://play.google.com/store/apps/developer?id=ExampleStudio"));
		Assert.False(Play.Obj("exit").activeSelf);
		Assert.True(Play.Get<Button>("play").enabled && Play.Get<Button>("rateus").enabled && Play.Get<Button>("more").enabled);
		Assert.Equal(3, Play.Count("Log: "));

		// Choice 2 requests a quit, and no rate link is expected in this run.
		Play.Run("add:exit_script", "call:exit_btns:2", "call:exit_btns:1");
		Assert.True(Engine.QuitRequested);
		Assert.False(Play.Printed("rate"));
	}

	[Fact]
	public void ExitPopUpTintsItselfHidesTheMenuAndAnswersEachButton()
	{
		string[] popUp = { "add:ExitPopUp;RateUs_Android=market://rate;MoreFun_Android=market://more", "key:Escape" };
		Play.Run(popUp);
		ExitPopUp script = Play.Obj("ExitPopUp").GetComponent<ExitPopUp>();
		Assert.True(Play.Obj("ExitPopBg").activeSelf);
		// The tint of the opened pop-up must be one of the script's own colors, and the three main
		// page buttons are hidden.
		Assert.Contains(Play.Get<Image>("ExitPopBg").color, script.arrayOfColors);
		Assert.False(Play.Obj("playOfMainPage").activeSelf || Play.Obj("rateOfMainPage").activeSelf || Play.Obj("moreFunOfMainPage").activeSelf);

		Play.Run(Play.Then(popUp, "call:rateButton", "call:moreFunButton", "call:NoButton"));
		Assert.True(Play.Printed("OpenURL market://rate"));
		Assert.True(Play.Printed("OpenURL market://more"));
		// Each of the three buttons plays the click sound once. Rate and more-fun open the links
		// set on the object, and No closes the pop-up, resets its tint to white and shows the main
		// page again.
		Assert.Equal(3, Play.Count("buttonAudioSource: AudioSource.PlayOneShot buttonClickSound"));
		Assert.False(Play.Obj("ExitPopBg").activeSelf);
		Assert.Equal(Color.white, Play.Get<Image>("ExitPopBg").color);
		Assert.True(Play.Obj("playOfMainPage").activeSelf && Play.Obj("rateOfMainPage").activeSelf && Play.Obj("moreFunOfMainPage").activeSelf);

		Play.Run(Play.Then(popUp, "call:YesButton"));
		Assert.True(Engine.QuitRequested);

		// Without Escape the pop-up background stays inactive.
		Play.Run("add:ExitPopUp", "wait:0.1");
		Assert.False(Play.Obj("ExitPopBg").activeSelf);
	}
}
