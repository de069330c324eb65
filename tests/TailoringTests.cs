/*
 * Drives the tailoring game scene by scene through Play.Run step scripts, then checks scene
 * objects, GameManager.Instance fields and the loads, prints and sounds that Engine and Play
 * record. The tests follow the game's flow. The farm and demand card draw the demand (dressMatch,
 * pocketMatch, ColorMatch, textureMatch). The cutting, pocket, colour, pattern, frill, accessory
 * and sewing scenes record choices and scores. LoadingMatching adds the scores up. Many tests run
 * a short script, assert, then run a longer one built with Play.Then or the local helpers, so
 * later asserts see the outcome of the longer sequence.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TailoringTests
{
	[Fact]
	public void FarmShowsTheCharacterAnimatesTheHenAndHandsItOn()
	{
		// After 1.5 seconds the farm has chosen one character index and one face. The character
		// object is looked up by that index, and the face sprite is expected to be named after
		// randFace, so both draws must stay in their asserted ranges.
		Play.Run("add:farming_2@Main", "wait:1.5");
		int n = GameManager.Instance.CharactersCount;
		Assert.InRange(n, 0, 6);
		Assert.InRange(GameManager.Instance.randFace, 0, 3);
		Assert.True(Play.Obj("Characters (" + n + ")").activeSelf);
		Assert.Equal("body-hen", Play.Get<SpriteRenderer>("hen_load body").sprite.name);
		Assert.Equal("beak UP", Play.Get<SpriteRenderer>("hen_load beak UP").sprite.name);
		Assert.Equal("face" + GameManager.Instance.randFace, Play.Get<SpriteRenderer>("hen_load face").sprite.name);
		Assert.False(Play.Get<SpriteRenderer>("close-eye1").enabled);
		// A non-zero y rotation on the wing, together with an iTween on the clouds, shows that the
		// opening animations have started; nextScene must not exist yet at 1.5 seconds.
		Assert.NotEqual(0f, Play.Obj("wing").transform.eulerAngles.y);
		Assert.NotEmpty(Engine.Components(Play.Obj("clouds")).OfType<iTween>());
		Assert.Null(Engine.Lookup("nextScene"));

		// After 17 seconds and the farm's next button, the drawn character and the hen body are
		// expected under BodyAndHen. BodyAndHen is scaled to zero on x, and the loaded hen body
		// still exists afterwards.
		Play.Run("add:farming_2@Main", "wait:17", "add:NextScene", "call:OnClick2FarmingNextButton");
		n = GameManager.Instance.CharactersCount;
		Assert.Equal("BodyAndHen", Play.Obj("Characters (" + n + ")").transform.parent.name);
		Assert.Equal("BodyAndHen", Play.Obj("body-hen").transform.parent.name);
		Assert.Equal(0f, Play.Obj("BodyAndHen").transform.localScale.x);
		Assert.NotNull(Engine.Lookup("hen_load body"));
		Assert.Null(Engine.Lookup("MoveNext"));
	}

	[Fact]
	public void HenMeasurementPutsTheLoadedHenWhereTheHenIs()
	{
		// The hen is dragged to screen point 600,400, and the loaded hen body is expected at world
		// (1.2, 0.8, 0) once Hen_Measurement_4 runs. Positions are compared as text, so the
		// expected string must match ToString exactly rather than within a tolerance.
		Play.Run("add:henScript", "add:Drag@hen", "down:hen", "drag:hen=600,400", "add:Hen_Measurement_4", "wait:0.1");
		Assert.Equal("(1.2, 0.8, 0)", Play.Obj("hen_load body").transform.position.ToString());
		Assert.True(Play.Obj("hen").activeSelf);
		Assert.Equal(1.5f, Play.Get<Camera>("Main Camera").aspect);
	}

	[Fact]
	public void DemandCardDrawsTheDemandStoresItAndShowsIt()
	{
		Play.Run("add:Lcd_3", "wait:12.2");
		// At 12.2 seconds the demand has not been drawn yet: nothing has printed "RAndom Pocket",
		// and the animator of the body one past CharactersCount is already off.
		Assert.Equal("(-10.6, -0.41, 0)", Play.Obj("BodyAndHen").transform.localPosition.ToString());
		Assert.Equal("layer1", Play.Get<SpriteRenderer>("lcd").sortingLayerName);
		Assert.False(Play.Get<Animator>("body" + (GameManager.Instance.CharactersCount + 1)).enabled);
		Assert.False(Play.Printed("RAndom Pocket"));

		// At 14 seconds the demand is drawn. The printed line shows pocketMatch and textureMatch
		// plus one but dressMatch and ColorMatch as drawn, and the same offsets pick the tex and
		// pocket11 object names.
		Play.Run("add:Lcd_3", "wait:14");
		GameManager gm = GameManager.Instance;
		Lcd_3 card = Play.Obj("Lcd_3").GetComponent<Lcd_3>();
		Assert.True(Play.Printed("RAndom Pocket is " + (gm.pocketMatch + 1) + " dress" + gm.dressMatch + " colr " + gm.ColorMatch + " texture " + (gm.textureMatch + 1)));
		Assert.Equal(card.colors[gm.ColorMatch], Play.Get<SpriteRenderer>("dress (" + gm.dressMatch + ")").color);
		Assert.True(Play.Get<SpriteRenderer>("tex" + (gm.textureMatch + 1)).enabled);
		// The texture takes the colour after the dress colour, so ColorMatch + 1 must still index
		// inside card.colors. For example, ColorMatch 4 paints the dress with colors[4] and the
		// texture with colors[5].
		Assert.Equal(card.colors[gm.ColorMatch + 1], Play.Get<SpriteRenderer>("tex" + (gm.textureMatch + 1)).color);
		Assert.True(Play.Get<SpriteRenderer>("pocket11 (" + (gm.pocketMatch + 1) + ")").enabled);
		Assert.NotEmpty(Engine.Components(Play.Obj("nextScene")).OfType<iTween>());
		Assert.Equal(3f, Play.Obj("arm").transform.eulerAngles.z);
	}

	[Fact]
	public void NextSceneButtonsPickTheirSceneAndKeepWhatTheyCarry()
	{
		// Each row gives the button to call, the LoadingScene.SceneNumber it must set, the SceneNo
		// it must leave in GameManager, and the name of the only object expected to survive in
		// Engine.Objects. Null means none survives; SingleOrDefault returns null for an empty
		// sequence and throws if more than one object is left.
		var buttons = new (string call, int scene, int sceneNo, string kept)[]
		{
			("OnClick2FarmingNextButton", 3, 0, "BodyAndHen"), ("OnClick3LCDNextButton", 4, 0, "lcd"), ("Scene3", 5, 0, null),
			("Scene4", 6, 0, null), ("Scene5", 12, 6, null), ("Scene66", 13, 0, null), ("Scene77", 11, 5, "BodyAndHen"), ("Scene8", 14, 9, null),
		};
		foreach (var b in buttons)
		{
			Play.Run("add:NextScene", "call:" + b.call);
			Assert.Equal("LoadingScene", Engine.LastLoad);
			Assert.Equal(b.scene, LoadingScene.SceneNumber);
			Assert.Equal(b.sceneNo, GameManager.Instance.SceneNo);
			Assert.Equal(b.kept, Engine.Objects.Select(o => o.name).SingleOrDefault());
		}

		// Eight DontDestroy components go on body1 through body8 before the LCD next button. The
		// LCD button must still leave only "lcd", so those bodies are not expected to survive it.
		Play.Run(Enumerable.Range(1, 8).Select(i => "add:DontDestroy@body" + i).Concat(new[] { "wait:0.1", "add:NextScene", "call:OnClick3LCDNextButton" }).ToArray());
		Assert.Equal("lcd", Engine.Objects.Select(o => o.name).Single());
	}

	[Fact]
	public void MeasuringSceneWalksInTheCharacterWithoutItsExtraBody()
	{
		// With CharactersCount 2 the measuring scene removes body3, the body one past the count,
		// and keeps body2. It is also expected to use up the one henCount, leaving 0.
		Play.Run("gm:CharactersCount=2", "gm:henCount=1", "add:RotateFlareHolder@body3", "add:RotateFlareHolder@body2", "add:scene3", "wait:1", "call:stopAnim");
		Assert.Equal("(-7.84, 2.68, 0)", Play.Obj("lcd").transform.position.ToString());
		Assert.True(Play.Get<SpriteRenderer>("Hint").enabled);
		Assert.Equal(0, GameManager.Instance.henCount);
		Assert.Null(Engine.Lookup("body3"));
		Assert.NotNull(Engine.Lookup("body2"));
		Assert.Equal("(-6.96, 1.51, 0)", Play.Obj("BodyAndHen").transform.localPosition.ToString());
		Assert.True(Play.Get<ParticleSystem>("GudP1").isPlaying);
		Assert.False(Play.Get<Animator>("38").enabled);
	}

	[Fact]
	public void ClothIsWashedIronedMarkedAndCutInTurn()
	{
		// Two taps on the shower play the water sound once, so the second tap within the first
		// wash must not restart it.
		Play.Run("add:Scene3Cutting", "tap:shower1=onshower", "tap:shower1=onshower", "wait:5");
		Assert.Equal(1, Play.Count("water: AudioSource.Play"));
		Assert.True(Play.Get<BoxCollider>("water drop (20)").enabled);
		Assert.True(Play.Get<Animator>("shower1").enabled);

		// Each later run starts again from a fresh Scene3Cutting and taps through the earlier
		// stages, so the stages are checked in order: wash, iron, chalk, scissors. The expected x
		// positions mark each tool moving off or into place.
		Play.Run("add:Scene3Cutting", "tap:shower1=onshower", "wait:9.6");
		Assert.False(Play.Get<BoxCollider>("water drop (0)").enabled);
		Assert.Equal(6.24f, Play.Obj("shower1").transform.localPosition.x);
		Assert.Equal(7.12f, Play.Obj("iron").transform.localPosition.x);
		Assert.True(Play.Get<tk2dButton>("iron").enabled);

		// Ironing needs two taps 5.6 seconds apart. Only then are the wrinkles gone, the iron
		// moved to 9.78 and the next button raised to 1.63, with the steam sound played once.
		Play.Run("add:Scene3Cutting", "tap:shower1=onshower", "wait:9.6", "tap:iron=oniron", "wait:5.6", "tap:iron=oniron");
		Assert.False(Play.Get<SpriteRenderer>("wrinkles").enabled);
		Assert.Equal(9.78f, Play.Obj("iron").transform.localPosition.x);
		Assert.Equal(1.63f, Play.Obj("next").transform.localPosition.y);
		Assert.Equal(1, Play.Count("steam: AudioSource.Play"));

		Play.Run("add:Scene3Cutting", "tap:chowk=onchowk", "wait:11.2");
		Assert.True(Play.Get<BoxCollider>("dot (90)").enabled);
		Assert.False(Play.Get<SpriteRenderer>("cloth").enabled);
		Assert.Equal(-4.05f, Play.Obj("Scissor").transform.localPosition.x);
		Assert.True(Play.Get<tk2dButton>("Scissor").enabled);

		// After cutting, pieces 1 and 3 end at y 3.87 and pieces 2 and 4 at -5.74, and the next
		// button comes back down to -1.63.
		Play.Run("add:Scene3Cutting", "tap:Scissor=onscissor", "wait:10.2");
		Assert.Equal(3.87f, Play.Obj("1").transform.localPosition.y);
		Assert.Equal(3.87f, Play.Obj("3").transform.localPosition.y);
		Assert.Equal(-5.74f, Play.Obj("4").transform.localPosition.y);
		Assert.Equal(-5.74f, Play.Obj("2").transform.localPosition.y);
		Assert.Equal(-1.63f, Play.Obj("next").transform.localPosition.y);
	}

	[Fact]
	public void CuttingPlayGoesToTheSewingSceneOfTheChosenDress()
	{
		// DressCount 0, 1 and 2 map to loading scenes 7, 8 and 9. DressCount 3 loads nothing and
		// only the click sound is printed.
		foreach (int dress in new[] { 0, 1, 2 })
		{
			Play.Run("gm:DressCount=" + dress, "add:Scene3Cutting", "call:play");
			Assert.Equal("LoadingScene", Engine.LastLoad);
			Assert.Equal(7 + dress, LoadingScene.SceneNumber);
		}
		Play.Run("gm:DressCount=3", "add:Scene3Cutting", "call:play");
		Assert.Null(Engine.LastLoad);
		Assert.True(Play.Printed("click: AudioSource.Play"));
	}

	/// <summary>
	/// Picks dress 1 and pocket 3 to match the demand set by the first two steps, and confirms both
	/// with Ok and Ok2. The list is used as is and again with the next button appended.
	/// </summary>
	static readonly string[] Pockets =
	{
		"gm:dressMatch=1", "gm:pocketMatch=3", "add:scene4@Main", "call:buttonDress", "call:buttonClickDresses:1",
		"call:buttonPocket", "call:buttonClick:3", "add:scene4@Ok", "add:scene4@Ok2", "down:Ok", "down:Ok2", "wait:1.1",
	};

	[Fact]
	public void PocketsAndDressArePickedConfirmedAndScored()
	{
		Play.Run(Pockets);
		// Matching both choices scores 25 each in textpocket and textDress.
		Assert.Equal(3, GameManager.Instance.pocketCount);
		Assert.Equal(1, GameManager.Instance.DressCount);
		Assert.Equal("Button3", Play.Get<SpriteRenderer>("WearedPocket").sprite.name);
		Assert.Equal("Button11", Play.Get<SpriteRenderer>("WearedDress").sprite.name);
		Assert.Equal(6.27f, Play.Obj("Image2").transform.position.x);
		Assert.Equal(6.27f, Play.Obj("Image11").transform.position.x);
		Assert.False(Play.Get<BoxCollider>("Ok").enabled);
		Assert.False(Play.Get<BoxCollider>("Ok2").enabled);
		Assert.Equal(0.07f, Play.Obj("nextScene").transform.position.y);
		Assert.Equal(25, GameManager.Instance.textpocket);
		Assert.Equal(25, GameManager.Instance.textDress);

		// Both first picks miss the demand, so both scores are expected to be 0. The pocket score
		// stays 0 even after pocket 4, which matches, is picked and Ok2 is pressed a second time.
		Play.Run("gm:dressMatch=2", "gm:pocketMatch=4", "add:scene4@Main", "call:buttonClickDresses:0", "call:buttonClick:3", "add:scene4@Ok2", "down:Ok2", "call:buttonClick:4", "down:Ok2");
		Assert.Equal(0, GameManager.Instance.textpocket);
		Assert.Equal(0, GameManager.Instance.textDress);

		// After the next button, dress and wearedTextures1 are hidden and two objects remain in
		// Engine.Objects.
		Play.Run(Play.Then(Pockets, "call:nextButton1"));
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.False(Play.Get<SpriteRenderer>("dress").enabled);
		Assert.False(Play.Get<SpriteRenderer>("wearedTextures1").enabled);
		Assert.Equal(2, Engine.Objects.Count);
	}

	[Fact]
	public void StitchColourIsPaintedAndTheDressBecomesDraggable()
	{
		// SceneNo 5 puts scene5 in stitch mode. Colour button 3 paints the roller, the thread, the
		// dots and the dashes with colors[3]. Colours are compared as Color32, so the match is on
		// byte values rather than floats.
		Play.Run("gm:SceneNo=5", "gm:pocketCount=2", "gm:DressCount=0", "add:scene5@Main", "wait:0.2", "call:buttonClick:3", "add:scene5@Ok", "down:Ok");
		scene5 main = Play.Obj("Main").GetComponent<scene5>();
		Assert.Equal("dress_1", Play.Obj("pokets_Array (2)").transform.parent.name);
		Assert.Equal(main.colors[3], (Color32)Play.Get<SpriteRenderer>("Roller").color);
		Assert.Equal(main.colors[3], (Color32)Play.Get<SpriteRenderer>("thread").color);
		Assert.Equal(main.colors[3], (Color32)Play.Get<SpriteRenderer>("dot (9)").color);
		Assert.Equal(main.colors[3], (Color32)Play.Get<SpriteRenderer>("dash (46)").color);
		// DressCount 0 is expected to have no dash (47), while DressCount 1 below does have dash
		// (50), so the number of stitch dashes depends on the dress.
		Assert.Null(Engine.Lookup("dash (47)"));
		Assert.NotNull(Play.Obj("dress_1").GetComponent<Drag>());
		Assert.True(Play.Get<Animator>("dress_1").enabled);
		Assert.False(Play.Get<BoxCollider>("Ok").enabled);

		Play.Run("gm:SceneNo=5", "gm:DressCount=1", "add:scene5@Main", "call:buttonClick:3");
		Assert.NotNull(Engine.Lookup("dash (50)"));
	}

	[Fact]
	public void FabricColourIsChosenAndScoredAgainstTheDemand()
	{
		// SceneNo 6 puts scene5 in fabric colour mode. These shared setup steps demand colour 4
		// and use pocket 2.
		string[] colours = { "gm:SceneNo=6", "gm:pocketCount=2", "gm:ColorMatch=4", "add:scene5@Main", "wait:0.1" };
		Play.Run(Play.Then(colours, "call:buttonClickColorScene:4", "add:scene5@OkC1", "down:OkC1", "call:buttonClickColorPockets:6", "add:scene5@OkC2", "down:OkC2", "wait:1"));
		scene5 main = Play.Obj("Main").GetComponent<scene5>();
		Assert.False(Play.Get<SpriteRenderer>("White_circle_7").enabled);
		Assert.Equal(main.colors[9], (Color32)Play.Get<Image>("Button1 (9)").color);
		Assert.Equal(4, GameManager.Instance.colorCount11);
		Assert.Equal(main.colors[4], (Color32)Play.Get<SpriteRenderer>("5").color);
		Assert.False(Play.Get<BoxCollider>("OkC1").enabled);
		Assert.Equal(main.colors[6], (Color32)Play.Get<SpriteRenderer>("pocket2").color);
		Assert.Equal(25, GameManager.Instance.Textcolor);
		Assert.Equal(4, GameManager.Instance.ColorMatch);
		Assert.False(Play.Get<BoxCollider>("OkC2").enabled);

		// Picking colour 5 against a demand of 4 scores Textcolor 0.
		Play.Run(Play.Then(colours, "call:buttonClickColorScene:5", "add:scene5@OkC2", "down:OkC2"));
		Assert.Equal(0, GameManager.Instance.Textcolor);
	}

	[Fact]
	public void PatternIsChosenPutOnTheDressAndScored()
	{
		// OkC1 is pressed twice and the click sound is counted twice. The chosen pattern 6 goes on
		// the dress as sprite "t0 (6)" and scores 25 against textureMatch 6.
		Play.Run("gm:DressCount=2", "gm:textureMatch=6", "add:scene7@Main", "call:buttonClick:6", "add:scene7@OkC1", "down:OkC1", "down:OkC1", "wait:1.1");
		Assert.True(Play.Obj("TexturesArray (2)").activeSelf);
		Assert.Equal(6, GameManager.Instance.texturesCount);
		Assert.Equal("t0 (6)", Play.Get<SpriteRenderer>("wearedTextures").sprite.name);
		Assert.Equal("dress_1", Play.Obj("wearedTextures").transform.parent.name);
		Assert.Equal(-0.5f, Play.Obj("nextScene").transform.position.y);
		Assert.Equal(25, GameManager.Instance.TextTextures);
		Assert.Equal(2, Play.Count("click: AudioSource.Play"));

		Play.Run("gm:textureMatch=6", "add:scene7@Main", "call:buttonClick:2", "add:scene7@OkC1", "down:OkC1");
		Assert.Equal(0, GameManager.Instance.TextTextures);
	}

	[Fact]
	public void FrillIsChosenAndPutOnTheDress()
	{
		// Frill 4 is picked through butf0nClick on dress 1, and the frill sprite "f0 (4)" ends up
		// as a child of dress_1.
		Play.Run("gm:DressCount=1", "add:scene8@Main", "call:butf0nClick:4", "add:scene8@OkC1", "down:OkC1", "wait:1.1");
		Assert.True(Play.Obj("frizlesArray (1)").activeSelf);
		Assert.Equal("f0 (4)", Play.Get<SpriteRenderer>("FrizlesTextures").sprite.name);
		Assert.Equal("dress_1", Play.Obj("FrizlesTextures").transform.parent.name);
		Assert.Equal(-0.5f, Play.Obj("nextScene").transform.position.y);
		Assert.False(Play.Get<BoxCollider>("OkC1").enabled);
	}

	[Fact]
	public void AccessoriesArePickedPutOnTheHenAndCarriedOn()
	{
		// Ring 2, glasses 5 and necklace 7 are each picked and confirmed with their own Ok button.
		// Afterwards all three worn sprites are expected as children of body-hen.
		Play.Run("gm:DressCount=1", "gm:pocketCount=4", "add:scene9@Main", "wait:0.1", "call:ringButton", "call:buttonClickRing:2",
			"add:scene9@Ok", "down:Ok", "call:glassesButton", "call:buttonClickGlasses:5", "add:scene9@Ok2", "down:Ok2",
			"call:locketButton", "call:buttonClickNeglace:7", "add:scene9@Ok3", "down:Ok3", "wait:1.1");
		Assert.Equal("layer1", Play.Get<SpriteRenderer>("pocket4").sortingLayerName);
		Assert.Equal("layer1", Play.Get<SpriteRenderer>("wearedTextures").sortingLayerName);
		Assert.Equal("(-0.4, -0.12, 0)", Play.Obj("dress_1").transform.position.ToString());
		Assert.Equal("(0.71, 0.68, 1)", Play.Obj("dress_1").transform.localScale.ToString());
		Assert.Equal("Button0 (2)", Play.Get<SpriteRenderer>("WearedRing").sprite.name);
		Assert.Equal("Button1 (5)", Play.Get<SpriteRenderer>("Wearedglasses").sprite.name);
		Assert.Equal("Button2 (7)", Play.Get<SpriteRenderer>("WearedNeglace").sprite.name);
		foreach (string worn in new[] { "WearedRing", "Wearedglasses", "WearedNeglace" })
		{
			Assert.Equal("body-hen", Play.Obj(worn).transform.parent.name);
		}
		Assert.Equal("Loaded", Play.Obj("BodyAndHen").transform.parent.name);
		Assert.Equal(0.07f, Play.Obj("nextScene").transform.position.y);
		Assert.Equal(6.27f, Play.Obj("neglace_Grid").transform.position.x);

		// The dress is placed at a different position for DressCount 0, and DressCount 5 is
		// expected to leave no dress_1 at all.
		Play.Run("gm:DressCount=0", "add:scene9@Main", "wait:0.1");
		Assert.Equal("(-0.16, -0.23, 0)", Play.Obj("dress_1").transform.position.ToString());
		Play.Run("gm:DressCount=5", "add:scene9@Main", "wait:0.1");
		Assert.Null(Engine.Lookup("dress_1"));

		// After mainscript's play, scene9's next button goes to loading scene 15. The dress is
		// kept and b.g56 (1) is gone.
		Play.Run("add:mainscript", "call:play", "add:scene9@Main", "call:nextButton1");
		Assert.Equal(15, LoadingScene.SceneNumber);
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.False(Play.Get<SpriteRenderer>("wearedTextures1").enabled);
		Assert.NotNull(Engine.Lookup("dress"));
		Assert.Null(Engine.Lookup("b.g56 (1)"));
	}

	[Fact]
	public void MatchScoreAddsTheFourScoresAndAnswersWithItsSounds()
	{
		// At 4.9 seconds the bar is still filling and Matched is not there yet. At 10.2 seconds
		// three scores of 25 show as 75, and the greater25 sound is recorded after the celebrate
		// sound.
		Play.Run("gm:textDress=25", "gm:textpocket=25", "gm:Textcolor=25", "add:LoadingMatching", "wait:4.9");
		Assert.True(Play.Get<Image>("LoadingBar").fillAmount < 1);
		Assert.Null(Engine.Lookup("Matched"));

		Play.Run("gm:textDress=25", "gm:textpocket=25", "gm:Textcolor=25", "add:LoadingMatching", "wait:10.2");
		Assert.Equal("75", Play.Get<Text>("percentageText").text);
		Assert.True(Play.Get<Text>("Matched").enabled && Play.Get<Text>("percentageSign").enabled);
		Assert.False(Play.Get<Text>("Matching1").enabled);
		Assert.True(Play.When("greater25: AudioSource.Play") > Play.When("celebrate: AudioSource.Play"));
		Assert.Equal(0.07f, Play.Obj("nextScene").transform.position.y);

		// Only TextTextures is set here, and 25 is expected, so the three scores from the previous
		// run must not carry over into this one.
		Play.Run("gm:TextTextures=25", "add:LoadingMatching", "wait:6.2");
		Assert.Equal("25", Play.Get<Text>("percentageText").text);
		Assert.True(Play.When("less25: AudioSource.Play") > Play.When("lost: AudioSource.Play"));
		Assert.False(Play.Printed("celebrate"));

		// With every score at 0 the text reads "0", and neither the lost nor the celebrate sound
		// is printed.
		Play.Run("add:LoadingMatching", "wait:6.2");
		Assert.Equal("0", Play.Get<Text>("percentageText").text);
		Assert.False(Play.Printed("lost") || Play.Printed("celebrate"));
	}

	[Fact]
	public void EveryChoiceMatchingTheDemandScoresOneHundred()
	{
		// The demand is run once to read what was drawn, then run again with each scene choosing
		// those values. The assert on 100 therefore relies on the rerun drawing the same demand as
		// the first run.
		string[] demand = { "add:Lcd_3", "wait:14" };
		Play.Run(demand);
		GameManager gm = GameManager.Instance;
		Play.Run(Play.Then(demand, "add:NextScene", "call:OnClick3LCDNextButton",
			"add:scene4@Main", "call:buttonClickDresses:" + gm.dressMatch, "call:buttonClick:" + gm.pocketMatch, "add:scene4@Ok2", "down:Ok2", "call:nextButton1",
			"add:scene5@Main", "call:buttonClickColorScene:" + gm.ColorMatch, "add:scene5@OkC2", "down:OkC2", "add:NextScene", "call:Scene66",
			"add:scene7@Main", "call:buttonClick:" + gm.textureMatch, "add:scene7@OkC1", "down:OkC1", "add:NextScene", "call:Scene8",
			"add:LoadingMatching", "wait:5.2"));
		Assert.Equal("100", Play.Get<Text>("percentageText").text);
		Assert.True(Play.Printed("celebrate: AudioSource.Play"));
	}

	[Fact]
	public void TapeMeasuresTwiceThenBringsTheNextButton()
	{
		// The first tape pass sets henCount to 1 and hides 38. The second pass plays the
		// outstanding sound a second time, turns the tape to 230 degrees (compared to three
		// decimals), raises nextScene and hides 28.
		Play.Run("add:collider1@colliderMeasur", "enter:MeasureInstrument", "wait:8");
		Assert.Equal(1, GameManager.Instance.henCount);
		Assert.False(Play.Get<Animator>("MeasureInstrument").enabled);
		Assert.True(Play.Get<BoxCollider>("MeasureInstrument").enabled);
		Assert.False(Play.Get<Animator>("38").enabled);
		Assert.Equal(0f, Play.Obj("38").transform.localScale.x);
		Assert.Null(Engine.Lookup("28"));

		Play.Run("add:collider1@colliderMeasur", "enter:MeasureInstrument", "wait:8", "enter:MeasureInstrument", "wait:10");
		Assert.Equal(2, Play.Count("outstanding (1): AudioSource.Play"));
		Assert.Equal(230f, Play.Obj("MeasureInstrument").transform.eulerAngles.z, 3);
		Assert.Equal(-0.5f, Play.Obj("nextScene").transform.position.y);
		Assert.Equal(0f, Play.Obj("28").transform.localScale.x);
	}

	static string[] Dashes(int dressCount, int count, params string[] more)
	{
		// Always enters dash (0) and dash (1), then dash (2) up to count. For example, Dashes(0,
		// 54) enters dash (0) to dash (54), 55 dashes in all.
		var steps = new[] { "gm:DressCount=" + dressCount, "add:Drag@dress_1", "add:collider1@Machine", "enter:dash (0)#dash>Machine", "enter:dash (1)#dash>Machine", "wait:0.6" }.ToList();
		for (int i = 2; i <= count; i++)
		{
			steps.Add("enter:dash (" + i + ")#dash>Machine");
			steps.Add("wait:0.6");
		}
		steps.AddRange(more);
		return steps.ToArray();
	}

	[Fact]
	public void SewingMachineCountsDashesUntilTheDressIsDone()
	{
		// Fifty-five dashes leave the dress draggable with no nextScene, while the 56th dash
		// finishes dress 0: nextScene comes to -2, the drag is removed and the machine sound
		// stops.
		Play.Run(Dashes(0, 54));
		Assert.True(Play.Get<SpriteRenderer>("dash (54)").enabled);
		Assert.True(Play.Get<BoxCollider>("dash (1)").enabled);
		Assert.Equal(54, Play.Count("Log: "));
		Assert.NotNull(Play.Obj("dress_1").GetComponent<Drag>());
		Assert.Null(Engine.Lookup("nextScene"));

		Play.Run(Dashes(0, 55, "wait:1"));
		Assert.Equal(-2f, Play.Obj("nextScene").transform.position.y);
		Assert.Null(Play.Obj("dress_1").GetComponent<Drag>());
		Assert.True(Play.Printed("sewing machine (1): AudioSource.Stop"));

		// For DressCount 1, 62 dashes bring nextScene to 0.5 with no stop of the machine sound.
		// For DressCount 2, the stop is expected after 63 dashes and three seconds.
		Play.Run(Dashes(1, 61, "wait:1"));
		Assert.Equal(0.5f, Play.Obj("nextScene").transform.position.y);
		Assert.False(Play.Printed("sewing machine (1): AudioSource.Stop"));
		Play.Run(Dashes(2, 62, "wait:3"));
		Assert.True(Play.Printed("sewing machine (1): AudioSource.Stop"));
	}

	[Fact]
	public void PocketWheelTurnsAfterThePointerWithoutAJump()
	{
		// Pressing without moving must not turn the wheel. The rotation then follows the pointer's
		// moves, ending at 90 degrees to three decimals.
		Play.Run("add:rotat_pockets", "mouse:480,420", "press");
		Assert.Equal(0f, Play.Obj("outerPockets").transform.eulerAngles.z, 3);
		Play.Run("add:rotat_pockets", "mouse:480,420", "press", "mouse:380,320", "release", "mouse:480,220");
		Assert.Equal(90f, Play.Obj("outerPockets").transform.eulerAngles.z, 3);
	}
}
