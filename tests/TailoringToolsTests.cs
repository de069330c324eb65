/*
 * Checks the tool scripts one at a time: the sketch intro, the cart ride, the scissors, chalk,
 * swatch, tape, needle, drag, stitch dots and drop triggers. Each is set up with Play.Run step
 * scripts, and the resulting colours, positions, components, sounds and loads are read back. Small
 * helpers (Cut, Chalk, Sewing, Dots and Dashes) build the shared step lists, and each later run in
 * a test extends the earlier one to reach the next stage. Cutting and chalk both move through
 * White_circle_1 to White_circle_7 in order and back to White_circle_1, colouring or showing the
 * dashes along each stretch.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TailoringToolsTests
{
	/// <summary>
	/// The colour a completed scissor dash or label is expected to take, compared as Color32 bytes.
	/// </summary>
	static readonly Color32 GreenColour = new Color32(0, 255, 0, 255);

	[Fact]
	public void SketchIntroBringsTheChalkInAndHandsTheDressOn()
	{
		// At 2.4 seconds the title text is at y 0, the banner has been shown and indicator_5 is
		// still off its final x. By 3.2 seconds the particle sound has played twice and the chalk
		// button is in place.
		Play.Run("add:scene_3_t", "wait:2.4");
		Assert.Equal(0f, Play.Obj("text").transform.position.y);
		Assert.True(Play.Printed("AdMob: banner shown at Bottom"));
		Assert.NotEqual(0f, Play.Obj("indicator_5").transform.position.x);
		Play.Run("add:scene_3_t", "wait:3.2");
		Assert.Equal(2, Play.Count("Particle_Sound_1 (2): AudioSource.Play"));
		Assert.Equal(3.86f, Play.Obj("chock_button").transform.position.x);
		Assert.True(Play.Get<SpriteRenderer>("indicator_5").enabled);

		// The next button parents the dress under Loaded, the sketch under dress_1 and the
		// indicators under Loaded, then starts the fade. No load happens at 1.8 seconds; the load
		// to scene 10 with SceneNo 5 comes by 2.2 seconds.
		Play.Run("add:scene_3_t", "call:next_button", "wait:1.8");
		Assert.Equal("Loaded", Play.Obj("dress_1").transform.parent.name);
		Assert.Equal("dress_1", Play.Obj("sketch").transform.parent.name);
		Assert.Equal("Loaded", Play.Obj("Indicators").transform.parent.name);
		Assert.True(Play.Get<Animator>("fade_1").enabled);
		Assert.Null(Engine.LastLoad);

		Play.Run("add:scene_3_t", "call:next_button", "wait:2.2");
		Assert.Equal(10, LoadingScene.SceneNumber);
		Assert.Equal(5, GameManager.Instance.SceneNo);
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.Equal(-7.05f, Play.Obj("dress_1").transform.localPosition.x);

		// Escape records "#1" as the last load.
		Play.Run("add:scene_3_t", "key:Escape");
		Assert.Equal("#1", Engine.LastLoad);
	}

	[Fact]
	public void CartDrivesToTheShopAndTheNextButtonMovesOn()
	{
		// After 16 seconds the cart and background have stopped, the next button is at -1.95, the
		// tyre and horse animators are off and horse_sound is gone.
		Play.Run("add:move_to_shop", "wait:16");
		Assert.Equal(-0.75f, Play.Obj("hourse_and_cart").transform.position.x);
		Assert.Equal(9.5f, Play.Obj("bg").transform.position.x);
		Assert.Equal(-1.95f, Play.Obj("next").transform.position.y);
		Assert.False(Play.Get<Animator>("tyres").enabled || Play.Get<Animator>("horse").enabled);
		Assert.Null(Engine.Lookup("horse_sound"));

		// The next button plays the completion effects, stops the horse and wheel sounds and
		// starts the fade, but the load to scene 1 only comes about two seconds after the press.
		Play.Run("add:move_to_shop", "wait:19.1", "call:next_button", "wait:1.8");
		Assert.True(Play.Get<ParticleSystem>("c_8").isPlaying);
		Assert.True(Play.Get<AudioSource>("compl_sound").isPlaying);
		Assert.True(Play.Get<Animator>("fade_1").enabled);
		Assert.True(Play.Printed("horse_sound: AudioSource.Stop") && Play.Printed("wheel_sound: AudioSource.Stop"));
		Assert.Null(Engine.LastLoad);

		Play.Run("add:move_to_shop", "call:next_button", "wait:2");
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.Equal(1, LoadingScene.SceneNumber);
		Play.Run("add:move_to_shop", "key:Escape");
		Assert.Equal("#1", Engine.LastLoad);
	}

	/// <summary>
	/// Puts the given scissors script on seasor, enters collider_seasor to start cutting, waits 0.3
	/// seconds, then appends the extra steps.
	/// </summary>
	static string[] Cut(string script, params string[] more)
	{
		return Play.Then(new[] { "add:" + script + "@seasor", "enter:collider_seasor", "wait:0.3" }, more);
	}

	/// <summary>
	/// FirstStretch crosses circles 1 to 4. Closing crosses circles 5 to 7 and then circle 1 again
	/// to close the shape.
	/// </summary>
	static readonly string[] FirstStretch = { "enter:White_circle_1", "enter:White_circle_2", "enter:White_circle_3", "enter:White_circle_4", "wait:2" };
	static readonly string[] Closing = { "enter:White_circle_5", "enter:White_circle_6", "enter:White_circle_7", "wait:2.5", "enter:White_circle_1", "wait:4.2" };

	/// <summary>
	/// Compares each named sprite's colour as Color32, so the float colour must round to exactly
	/// 0,255,0,255.
	/// </summary>
	static void Green(params string[] names)
	{
		foreach (string name in names)
		{
			Assert.Equal(GreenColour, (Color32)Play.Get<SpriteRenderer>(name).color);
		}
	}

	/// <summary>
	/// Builds the names for the inclusive range from to to. For example, Dashes(0, 12) gives 13
	/// names, dash (0) to dash (12).
	/// </summary>
	static string[] Dashes(int from, int to)
	{
		return Enumerable.Range(from, to - from + 1).Select(i => "dash (" + i + ")").ToArray();
	}

	[Fact]
	public void ScissorsCutTheFirstShapeCircleByCircle()
	{
		// Three circles in order turn dashes 0 to 12 and the label "three" green, and the scissors
		// wait at (0.11, 1.051, 0) under Game_Manager_OBJ with that position stored in
		// is_old_position.
		Play.Run(Cut("seasor_trigger", "enter:White_circle_1", "enter:White_circle_2", "enter:White_circle_3"));
		Assert.Equal("(0.11, 1.051, 0)", Play.Obj("seasor").transform.position.ToString());
		Assert.Equal("Game_Manager_OBJ", Play.Obj("seasor").transform.parent.name);
		Assert.Equal("(0.11, 1.051, 0)", GameManager.Instance.is_old_position.ToString());
		Assert.False(Play.Get<BoxCollider>("collider_seasor").enabled);
		Assert.NotNull(Play.Obj("seasor").GetComponent<Drag>());
		Green("White_circle_1", "White_circle_2", "White_circle_3");
		Green(Dashes(0, 12));
		Assert.Equal(GreenColour, (Color32)Play.Get<Text>("three").color);
		Assert.Null(Engine.Lookup("dash (13)"));

		// After circle 4 the scissors move to (-6.33, 1.42, 0), piece 1 moves to x -10 and
		// indicator_222 shows the next stretch.
		Play.Run(Cut("seasor_trigger", FirstStretch));
		Assert.Equal("(-6.33, 1.42, 0)", Play.Obj("seasor").transform.position.ToString());
		Assert.Equal(-10f, Play.Obj("1").transform.position.x);
		Assert.False(Play.Get<SpriteRenderer>("dash (20)").enabled);
		Assert.True(Play.Get<SpriteRenderer>("indicator_222").enabled);
		Assert.NotNull(Play.Obj("seasor").GetComponent<Drag>());

		// Closing the shape greens dashes 21 to 50, takes Drag off the scissors, sends pieces 1 to
		// 3 to y 5, -5 and 5, and brings in the next button with the completion particles.
		Play.Run(Cut("seasor_trigger", Play.Then(FirstStretch, Closing)));
		Green(Dashes(21, 50));
		Assert.False(Play.Get<SpriteRenderer>("dash (45)").enabled);
		Assert.Equal("(0, 0, 0)", Play.Obj("seasor").transform.position.ToString());
		Assert.Null(Play.Obj("seasor").GetComponent<Drag>());
		Assert.Equal(5f, Play.Obj("1").transform.position.y);
		Assert.Equal(-5f, Play.Obj("2").transform.position.y);
		Assert.Equal(5f, Play.Obj("3").transform.position.y);
		Assert.Equal(11f, Play.Obj("seasor_button").transform.position.x);
		Assert.Equal(3.86f, Play.Obj("next").transform.position.x);
		Assert.True(Play.Get<ParticleSystem>("CompltPartical").isPlaying);
	}

	[Fact]
	public void ScissorsIgnoreACircleOutOfOrderAndHideTheArrowWhileHeld()
	{
		// Circles 2, 4 and 7 out of order change nothing: no dash (0), no label "two", and the
		// scissors stay at the start.
		Play.Run(Cut("seasor_trigger", "enter:White_circle_2", "enter:White_circle_4", "enter:White_circle_7", "wait:2"));
		Assert.Null(Engine.Lookup("dash (0)"));
		Assert.Null(Engine.Lookup("two"));
		Assert.Equal("(0.11, 1.051, 0)", Play.Obj("seasor").transform.position.ToString());

		// Holding the scissors plays their sound and hides the current arrow; releasing stops the
		// sound and shows the arrow again.
		Play.Run(Cut("seasor_trigger", "down:seasor"));
		Assert.True(Play.Get<AudioSource>("seasor_sound").isPlaying);
		Assert.False(Play.Get<SpriteRenderer>("indicator_111").enabled);
		Play.Run(Cut("seasor_trigger", "down:seasor", "up:seasor"));
		Assert.False(Play.Get<AudioSource>("seasor_sound").isPlaying);
		Assert.True(Play.Get<SpriteRenderer>("indicator_111").enabled);
		Play.Run(Cut("seasor_trigger", Play.Then(FirstStretch, "down:seasor")));
		Assert.False(Play.Get<SpriteRenderer>("indicator_222").enabled);
	}

	[Fact]
	public void ScissorsCutTheSecondShapeAlongItsOwnDashes()
	{
		// The second shape uses its own dash counts: 0 to 18 after the first stretch, and dash
		// (46) hidden at the end.
		Play.Run(Cut("seasor_trigger_2", FirstStretch));
		Green(Dashes(0, 18));
		Assert.False(Play.Get<SpriteRenderer>("dash (18)").enabled);
		Assert.Equal("(-5.55, -1.91, 0)", Play.Obj("seasor").transform.position.ToString());
		Assert.True(Play.Get<SpriteRenderer>("indicator_2").enabled);

		Play.Run(Cut("seasor_trigger_2", Play.Then(FirstStretch, Closing)));
		Green(Dashes(19, 46));
		Assert.False(Play.Get<SpriteRenderer>("dash (45)").enabled);
		Assert.False(Play.Get<SpriteRenderer>("dash (46)").enabled);
		Assert.Equal(3.86f, Play.Obj("next").transform.position.x);
		Assert.Null(Play.Obj("seasor").GetComponent<Drag>());
		Play.Run(Cut("seasor_trigger_2", "down:seasor"));
		Assert.False(Play.Get<SpriteRenderer>("indicator_1").enabled);
	}

	[Fact]
	public void ScissorsCutTheThirdShapeAlongItsOwnDashes()
	{
		// The third shape skips dash (5) in its first stretch, so that dash is expected not to
		// turn green.
		Play.Run(Cut("seasor_trigger_3", FirstStretch));
		Green(Dashes(0, 4));
		Green(Dashes(6, 15));
		Assert.NotEqual(GreenColour, (Color32)Play.Get<SpriteRenderer>("dash (5)").color);
		Assert.Equal("(-5.55, -1.91, 0)", Play.Obj("seasor").transform.position.ToString());
		Assert.True(Play.Get<SpriteRenderer>("indicator_22").enabled);

		Play.Run(Cut("seasor_trigger_3", Play.Then(FirstStretch, Closing)));
		Green(Dashes(19, 50));
		Assert.False(Play.Get<SpriteRenderer>("dash (50)").enabled);
		Assert.Equal(3.86f, Play.Obj("next").transform.position.x);
		Play.Run(Cut("seasor_trigger_3", "down:seasor"));
		Assert.False(Play.Get<SpriteRenderer>("indicator_11").enabled);
	}

	/// <summary>
	/// The same setup as Cut, but with the chalk script on chock.
	/// </summary>
	static string[] Chalk(string script, params string[] more)
	{
		return Play.Then(new[] { "add:" + script + "@chock", "enter:collider_seasor", "wait:0.3" }, more);
	}

	static readonly string[] Outline = { "enter:White_circle_1", "enter:White_circle_2", "enter:White_circle_3", "enter:White_circle_4", "wait:1" };
	static readonly string[] Outline2 = { "enter:White_circle_5", "enter:White_circle_6", "enter:White_circle_7", "wait:1" };

	/// <summary>
	/// Passes each name as the message so a failing assert names the hidden sprite.
	/// </summary>
	static void Shown(params string[] names)
	{
		Assert.All(names, n => Assert.True(Play.Get<SpriteRenderer>(n).enabled, n));
	}

	// The three chalk scripts: their dashes for each outline, and their arrows.
	[Theory]
	[InlineData("chock_trigger", 18, 38, 46, "indicator_1", "indicator_2")]
	[InlineData("chock_trigger_2", 18, 40, 50, "indicator_11", "indicator_22")]
	[InlineData("Chock_trigger_3", 20, 40, 50, "indicator_111", "indicator_222")]
	public void ChalkDrawsThreeOutlinesAndHandsOverToTheScissors(string script, int first, int second, int last, string arrow, string arrow2)
	{
		// first, second and last split the dashes shown after each outline. For example,
		// chock_trigger shows 0 to 18, then 19 to 38, then 38 to 46.
		Play.Run(Chalk(script, Outline));
		Shown(Dashes(0, first));
		Assert.Null(Engine.Lookup("dash (" + (first + 1) + ")"));
		Assert.Equal("(-1.89, -1.88, 0)", Play.Obj("chock").transform.position.ToString());
		Assert.Equal("(-1.89, -1.88, 0)", GameManager.Instance.is_old_position.ToString());
		Assert.True(Play.Get<SpriteRenderer>(arrow2).enabled);
		Assert.NotNull(Play.Obj("chock").GetComponent<Drag>());

		Play.Run(Chalk(script, Play.Then(Outline, Outline2)));
		Shown(Dashes(first + 1, second));
		Assert.Equal("(2.16, 0.46, 0)", Play.Obj("chock").transform.position.ToString());

		// After the closing circle and one press and release, the third arrow is expected off. Its
		// name comes from arrow2 with every 2 replaced by 3, so indicator_22 becomes indicator_33.
		// Control then passes to the scissors: the chalk moves to y 7, the scissors button to
		// 3.86, and is_old_position to the scissors' start.
		Play.Run(Chalk(script, Play.Then(Play.Then(Outline, Outline2), "enter:White_circle_1", "wait:2", "enter:White_circle_1", "wait:2", "down:chock", "up:chock")));
		Shown(Dashes(second, last));
		Assert.Equal(2, Play.Count("drag: AudioSource.Play"));
		Assert.False(Play.Get<SpriteRenderer>(arrow2.Replace('2', '3')).enabled);
		Assert.Equal(7f, Play.Obj("chock").transform.position.y);
		Assert.Equal(3.86f, Play.Obj("seasor_button").transform.position.x);
		Assert.True(Play.Get<SpriteRenderer>("indicator_5").enabled);
		Assert.Equal("(0.11, 1.051, 0)", GameManager.Instance.is_old_position.ToString());

		// Circle 3 out of order draws nothing.
		Play.Run(Chalk(script, "enter:White_circle_3", "down:chock"));
		Assert.Null(Engine.Lookup("dash (0)"));
		Assert.True(Play.Get<AudioSource>("chock_sound").isPlaying);
		Assert.False(Play.Get<SpriteRenderer>(arrow).enabled);
		Play.Run(Chalk(script, "down:chock", "up:chock"));
		Assert.False(Play.Get<AudioSource>("chock_sound").isPlaying);
		Assert.True(Play.Get<SpriteRenderer>(arrow).enabled);
	}

	[Fact]
	public void SwatchRecoloursTheSheetAndGoesBack()
	{
		// Dropping swatch 3 colours the sheet with colors[2] and the roller with colors[8]. The
		// swatch goes back to the origin without its Drag.
		Play.Run("add:sheet_trigger@sheet", "add:Drag@3", "down:3", "drag:3=600,400", "enter:3>sheet", "wait:0.4");
		sheet_trigger sheet = Play.Obj("sheet").GetComponent<sheet_trigger>();
		Assert.Equal(sheet.colors[2], (Color32)Play.Get<SpriteRenderer>("sheet").color);
		Assert.Equal(sheet.colors[2], (Color32)Play.Get<SpriteRenderer>("sheet_1").color);
		Assert.Equal(sheet.colors[8], (Color32)Play.Get<SpriteRenderer>("rollar").color);
		Assert.Equal("(0, 0, 0)", Play.Obj("3").transform.position.ToString());
		Assert.Null(Play.Obj("3").GetComponent<Drag>());

		// Swatch 6 instead leaves its Drag in place, sets color_no to 6 and brings next_1 in.
		Play.Run("add:sheet_trigger@sheet", "enter:6>sheet", "wait:1.5");
		Assert.Equal(sheet.colors[11], (Color32)Play.Get<SpriteRenderer>("rollar").color);
		Assert.Equal(3.25f, Play.Obj("next_1").transform.position.x);
		Assert.NotNull(Play.Obj("6").GetComponent<Drag>());
		Assert.Equal(6, GameManager.Instance.color_no);
	}

	[Fact]
	public void TapeMeasuresThenZoomsThenFinishes()
	{
		// Each tape pass takes about 9.5 seconds. The first shows text_1 and the arrow, the second
		// resets the background scale and removes the tape's Drag, and the third lengthens the
		// tape to 2 and brings next in.
		Play.Run("add:inch_tap_trigger@measure", "enter:inch_tap", "wait:9.5");
		Assert.Equal(1.5f, Play.Obj("linch_tap_length").transform.localScale.x);
		Assert.True(Play.Get<Animator>("text_1_anim").enabled);
		Assert.True(Play.Get<SpriteRenderer>("indicator_1").enabled);
		Assert.NotNull(Play.Obj("inch_tap").GetComponent<Drag>());
		Assert.Equal(7f, Play.Obj("text_1").transform.position.y);

		Play.Run("add:inch_tap_trigger@measure", "enter:inch_tap", "wait:9.5", "enter:inch_tap", "wait:9.5");
		Assert.Equal(1.5f, Play.Obj("linch_tap_length").transform.localScale.x);
		Assert.Null(Engine.Lookup("text_1_anim_2"));
		Assert.Equal("(1, 1, 1)", Play.Obj("bg").transform.localScale.ToString());
		Assert.Null(Play.Obj("inch_tap").GetComponent<Drag>());

		Play.Run("add:inch_tap_trigger@measure", "enter:inch_tap", "wait:9.5", "enter:inch_tap", "wait:9.5", "enter:inch_tap", "wait:10.5");
		Assert.Equal(2f, Play.Obj("linch_tap_length").transform.localScale.x);
		Assert.False(Play.Get<Animator>("text_1_anim_2").enabled);
		Assert.Equal(7f, Play.Obj("text_2").transform.position.y);
		Assert.Equal(4f, Play.Obj("next").transform.position.x);
	}

	/// <summary>
	/// Enters string_1 to thread the needle, waits 2.1 seconds, then enters dash (0) to dash
	/// (dashes - 1).
	/// </summary>
	static string[] Sewing(string script, int dashes, params string[] more)
	{
		var steps = new List<string> { "add:drag_checking@dress_1", "add:" + script + "@needle", "enter:string_1", "wait:2.1" };
		steps.AddRange(Enumerable.Range(0, dashes).Select(i => "enter:dash (" + i + ")#dash"));
		steps.AddRange(more);
		return steps.ToArray();
	}

	[Theory]
	[InlineData("needle_trigger", 95)]
	[InlineData("needle_trigger_2", 104)]
	public void NeedleIsThreadedAndTheDressSewnDashByDash(string script, int dashes)
	{
		// Enters one dash short and then dash (0) again. For needle_trigger that is dashes 0 to
		// 93, so dash (93) is used up while dash (94) still waits, which shows the repeat is not
		// counted.
		Play.Run(Sewing(script, dashes - 1, "enter:dash (0)#dash", "wait:1.1"));
		Assert.True(Play.Get<SpriteRenderer>("string").enabled);
		Assert.False(Play.Get<SpriteRenderer>("string_1").enabled);
		Assert.Equal(-4.2f, Play.Obj("stand").transform.position.x);
		Assert.Equal(10, Play.Get<SpriteRenderer>("needal").sortingOrder);
		Assert.False(Play.Get<BoxCollider>("dash (" + (dashes - 2) + ")").enabled);
		Assert.True(Play.Get<BoxCollider>("dash (" + (dashes - 1) + ")").enabled);
		Assert.NotNull(Play.Obj("dress_1").GetComponent<Drag>());
		Assert.NotNull(Play.Obj("dress_1").GetComponent<drag_checking>());
		Assert.Null(Engine.Lookup("next"));

		// The full count finishes the sewing: the machine sound stops, both drag components leave
		// the dress and next comes in.
		Play.Run(Sewing(script, dashes, "wait:1.1"));
		Assert.True(Play.Printed("machine_sound: AudioSource.Stop"));
		Assert.Null(Play.Obj("dress_1").GetComponent<Drag>());
		Assert.Null(Play.Obj("dress_1").GetComponent<drag_checking>());
		Assert.Equal(4f, Play.Obj("next").transform.position.x);
	}

	[Fact]
	public void DressHeldUnderTheNeedleRunsTheMachine()
	{
		Play.Run("add:drag_checking@dress_1", "down:dress_1");
		Assert.True(Play.Get<Animator>("needal").enabled);
		Assert.True(Play.Get<AudioSource>("machine_sound").isPlaying);
		Play.Run("add:drag_checking@dress_1", "down:dress_1", "up:dress_1");
		Assert.False(Play.Get<Animator>("needal").enabled);
		Assert.False(Play.Get<AudioSource>("machine_sound").isPlaying);
	}

	[Fact]
	public void DraggingMovesWithThePointerAndPutsBackOnRelease()
	{
		// Pointer 580,420 maps to world (1, 1, 0), and the drag runs the sewing machine sound, the
		// Machine collider and a roller tween. On release the dress returns to the origin and the
		// sound stops, and the needle's y does not move during the following second.
		Play.Run("add:Drag@dress_1", "down:dress_1", "drag:dress_1=580,420", "wait:0.2");
		Assert.Equal("(1, 1, 0)", Play.Obj("dress_1").transform.position.ToString());
		Assert.True(Play.Get<AudioSource>("sewing machine (1)").isPlaying);
		Assert.True(Play.Get<BoxCollider>("Machine").enabled);
		Assert.NotEmpty(Engine.Components(Play.Obj("Roller")).OfType<iTween>());

		Play.Run("add:Drag@dress_1", "down:dress_1", "drag:dress_1=580,420", "wait:0.2", "up:dress_1");
		float y = Play.Obj("needal").transform.localPosition.y;
		Assert.Equal("(0, 0, 0)", Play.Obj("dress_1").transform.position.ToString());
		Assert.False(Play.Get<AudioSource>("sewing machine (1)").isPlaying);
		Play.Run("add:Drag@dress_1", "down:dress_1", "drag:dress_1=580,420", "wait:0.2", "up:dress_1", "wait:1");
		Assert.Equal(y, Play.Obj("needal").transform.localPosition.y);

		// An object other than dress_1 just follows the pointer, to (-1, -1, 0), without touching
		// the sewing machine.
		Play.Run("add:Drag@piece", "down:piece", "drag:piece=380,220");
		Assert.Equal("(-1, -1, 0)", Play.Obj("piece").transform.position.ToString());
		Assert.Null(Engine.Lookup("sewing machine (1)"));
	}

	[Fact]
	public void DragEventsReachTheirSubscribers()
	{
		// Builds the object by hand after Engine.Reset, so only Drag's own down, move and up
		// events are checked, in that order.
		Engine.Reset(1);
		GameObject piece = new GameObject("piece");
		Drag drag = piece.AddComponent<Drag>();
		var heard = new List<string>();
		drag.ActionDownEvent += () => heard.Add("down");
		drag.ActionMoveEvent += () => heard.Add("move");
		drag.ActionUpEvent += () => heard.Add("up");
		Engine.PointerDown(piece);
		Engine.PointerDrag(piece, 600, 300);
		Engine.PointerUp(piece);
		Assert.Equal(new[] { "down", "move", "up" }, heard);
	}

	/// <summary>
	/// Sets ct, then enters dot (1) twice so the repeat can be checked.
	/// </summary>
	static string[] Dots(string script, int ct, params string[] more)
	{
		return Play.Then(new[] { "gm:ct=" + ct, "add:Drag@dress", "add:" + script + "@stitcher", "enter:dot (1)#dotss>stitcher", "enter:dot (1)#dotss>stitcher" }, more);
	}

	[Theory]
	[InlineData("Colliderscript", 107, 4)]
	[InlineData("collider1script", 125, 5)]
	[InlineData("collider2script", 137, 5)]
	public void StitchDotsCountOnceAndFinishTheJob(string script, int total, int furs)
	{
		// Two entries of dot (1) raise ct by one, from total - 2 to total - 1. For example, 107
		// goes from 105 to 106, and the dot's collider is turned off.
		Play.Run(Dots(script, total - 2, "wait:1.1"));
		Assert.True(Play.Get<SpriteRenderer>("dot (1)").enabled);
		Assert.False(Play.Get<BoxCollider>("dot (1)").enabled);
		Assert.Equal(total - 1, GameManager.Instance.ct);
		Assert.Null(Engine.Lookup("next"));

		// The next dot reaches the total and finishes: next rises to 2.31, the praise sound plays,
		// and the roll, the drag and the machine sound stop.
		Play.Run(Dots(script, total - 2, "enter:dot (2)#dotss>stitcher", "wait:1.1"));
		Assert.Equal(2.31f, Play.Obj("next").transform.localPosition.y);
		Assert.True(Play.Get<AudioSource>("Fantasticjob").isPlaying);
		Assert.False(Play.Get<Animator>("roll").enabled);
		Assert.Null(Play.Obj("dress").GetComponent<Drag>());
		Assert.False(Play.Get<AudioSource>("machinesound").isPlaying);

		var pieces = new List<string>();
		// Each fur enters the next piece's target and the last wraps to the first. For example,
		// with 4 furs, fur2 enters fur1c and fur1 enters fur4c, so no match is counted.
		for (int i = 1; i <= furs; i++)
		{
			pieces.Add("add:" + script + "@fur" + i + "c");
			pieces.Add("enter:fur" + (i % furs + 1) + ">fur" + i + "c");
		}
		Play.Run(pieces.ToArray());
		Assert.Equal(0, GameManager.Instance.counter);
		Assert.False(Play.Printed("gameObject:"));

		pieces = Enumerable.Range(1, furs).SelectMany(i => new[] { "add:" + script + "@fur" + i + "c", "enter:fur" + i + ">fur" + i + "c" }).ToList();
		// Leaving out the last add and enter pair keeps fur1c enabled. Only the full set brings
		// counter to furs and disables the scripts.
		Play.Run(pieces.Take(pieces.Count - 2).ToArray());
		Assert.True(Play.Obj("fur1c").GetComponent<MonoBehaviour>().enabled);
		Play.Run(pieces.ToArray());
		Assert.Equal(furs, GameManager.Instance.counter);
		Assert.False(Play.Get<SpriteRenderer>("fur" + furs).enabled);
		Assert.False(Play.Get<BoxCollider>("fur" + furs).enabled);
		Assert.True(Play.Get<SpriteRenderer>("fur" + furs + "c").enabled);
		Assert.False(Play.Obj("fur1c").GetComponent<MonoBehaviour>().enabled);
	}

	[Fact]
	public void DropsOfTheRightTagAreShownOrHidden()
	{
		// Only entries with the tag each trigger expects change a sprite. The wiper shows DROP
		// entries; the dotter hides d, which has no tag; and one OnTriggerEnter log is expected in
		// all.
		Play.Run("add:dottrigger@wiper", "enter:a#DROP", "enter:b#DROP", "enter:c#DROP", "enter:d#DROP",
			"add:dot_trigger@dotter", "enter:b#dotss", "enter:d", "add:trigger1@marker", "enter:c#dotss",
			"add:Colliderscript@cloth", "enter:a", "enter:b>wiper");
		Assert.True(Play.Get<SpriteRenderer>("a").enabled);
		Assert.True(Play.Get<SpriteRenderer>("b").enabled);
		Assert.True(Play.Get<SpriteRenderer>("c").enabled);
		Assert.False(Play.Get<SpriteRenderer>("d").enabled);
		Assert.Equal(1, Play.Count("Log: OnTriggerEnter"));
	}
}
