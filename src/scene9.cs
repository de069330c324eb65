/*
 * Runs a dress-up step where a ring, then glasses, then a necklace are picked and attached to the
 * character, and then hands off to a loading scene. Awake puts the pocket, dress and outfit
 * sprites on "layer1" and snaps the character and dress into place according to
 * GameManager.Instance.DressCount. Start plays a click, starts the looping clouds and brings in
 * the ring button. Each category runs the same sequence: its button moves a grid to x 4.15, a grid
 * button copies a sprite onto the worn item and brings in an Ok object, and clicking that Ok
 * parents the item to "body-hen" and brings in the next category's button. Every object is looked
 * up by name on each call, so renaming a scene object breaks the step that uses it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using SharedClass1;
/// <summary>
/// The same script must also sit on the objects named "Ok", "Ok2" and "Ok3", because OnMouseDown
/// only acts when its own transform carries one of those names.
/// </summary>
public class scene9 : MonoBehaviour {

	void Awake ()
	{
		// The pocket object's name is built from the saved count: a pocketCount of 2 looks up
		// "pocket2". An object with that name has to exist, or the GetComponent call fails.
		GameObject.Find ("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().sortingLayerName = "layer1";
		GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer> ().sortingLayerName="layer1";
		GameObject.Find ("5").GetComponent<SpriteRenderer> ().sortingLayerName="layer1";

		// With a time of 0.007 seconds the move finishes almost at once, so the character appears
		// to start in place rather than slide there.
		iTween.MoveTo(GameObject.Find("BodyAndHen"),iTween.Hash("x", -6.88,"y",0.8, "easetype", iTween.EaseType.linear, "time", 0.007f));
		iTween.MoveTo(GameObject.Find("lcd"),iTween.Hash("x", -6.84,"y",2.68, "easetype", iTween.EaseType.linear, "time", 0.05 ));
		// Only DressCount values 0, 1 and 2 reposition dress_1, and each uses its own x and y. All
		// three use the same scale, 0.71 by 0.68. Any other value leaves dress_1 where the scene
		// placed it.
		if (GameManager.Instance.DressCount == 0) {
			
			iTween.MoveTo (GameObject.Find ("dress_1"), iTween.Hash ("x", -0.16f, "y", -0.23f, "easetype", iTween.EaseType.linear, "time", 0.007f));
			iTween.ScaleTo(GameObject.Find ("dress_1"),iTween.Hash("x",0.71f,"y",0.68f,"easetype",iTween.EaseType.linear,"time",0.007f));
		}
		else if (GameManager.Instance.DressCount == 1) {
		
			iTween.MoveTo (GameObject.Find ("dress_1"), iTween.Hash ("x", -0.40f, "y", -0.12f, "easetype", iTween.EaseType.linear, "time", 0.007f));
			iTween.ScaleTo(GameObject.Find ("dress_1"),iTween.Hash("x",0.71f,"y",0.68f,"easetype",iTween.EaseType.linear,"time",0.007f));
		}
			else if (GameManager.Instance.DressCount == 2) {
			
			iTween.MoveTo (GameObject.Find ("dress_1"), iTween.Hash ("x", -0.18f, "y", -0.22f, "easetype", iTween.EaseType.linear, "time", 0.007f));
			iTween.ScaleTo(GameObject.Find ("dress_1"),iTween.Hash("x",0.71f,"y",0.68f,"easetype",iTween.EaseType.linear,"time",0.007f));
		}


			GameObject.Find("wearedTextures").GetComponent<SpriteRenderer> ().sortingLayerName="layer1";
	}

	void Start () {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// These use "speed" instead of "time", so the duration depends on distance. The "loop"
		// type restarts each cloud from its start position, which keeps it drifting for as long as
		// the scene is open.
		iTween.MoveTo (GameObject.Find ("clouds (1)"), iTween.Hash ("x", 8.7f, "easetype", "linear", "speed", 4.0f, "looptype", "loop"));
		iTween.MoveTo (GameObject.Find ("ringButton"), iTween.Hash ("x", -3.43f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		iTween.MoveTo (GameObject.Find ("clouds"), iTween.Hash ("x", 9.7f, "easetype", "linear", "speed", 4.0f, "looptype", "loop"));
		// Sets a fixed 3:2 aspect on the main camera whatever the screen shape, so the hard-coded
		// x and y positions in this script land in the same places on every device.
		Camera.main.aspect = 3.0f / 2.0f;
	}

	// Button Ring 
	
	public void buttonClickRing(int a)
	{
		Debug.Log("inn");
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// "Ok" is moved in on every pick, so the player can confirm after any number of changes.
		// Only clicking it (OnMouseDown) fixes the ring in place.
		iTween.MoveTo (GameObject.Find ("Ok"), iTween.Hash ("x", -3.13f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		// Cases 0 to 9 all copy the sprite of the UI image "Button0 (a)" onto WearedRing, so a = 3
		// reads "Button0 (3)". Only case 0 also resets GameManager.Instance.pocketCount, which
		// Awake uses to pick the pocket object. Any other value only plays the click and moves Ok.
		switch (a) {
		case 0:
			GameManager.Instance.pocketCount = 0;
			Debug.Log ("0");
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 1:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 2:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 3:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 4:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 5:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 6:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 7:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 8:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 9:
			GameObject.Find("WearedRing").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;
		}
	}

	// Button Glasses
	
	public void buttonClickGlasses(int a)
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Ok2"), iTween.Hash ("x", -3.13f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		// The particles start before the switch, so here, unlike the ring handler, they run even
		// when a is outside 0 to 9.
		StartCoroutine("ParticlesWorkingCo");
		// The value of a selects the image "Button1 (a)", whose sprite becomes the worn glasses.
		switch (a) {
		case 0:
			
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 1:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 2:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 3:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 4:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 5:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 6:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 7:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 8:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 9:
			GameObject.Find("Wearedglasses").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;
		}
	}

	// Button Nelace
	public void buttonClickNeglace(int a)
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Ok3"), iTween.Hash ("x", -3.13f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		StartCoroutine("ParticlesWorkingCo");
		// Same pattern as the glasses: "Button2 (a)" supplies the sprite for WearedNeglace.
		switch (a) {
		case 0:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;
		case 1:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 2:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 3:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 4:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 5:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 6:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 7:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 8:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;

		case 9:
			GameObject.Find("WearedNeglace").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2 (" + a + ")").GetComponent<UnityEngine.UI.Image> ().sprite;
			break;
		}

	}
	/// <summary>
	/// Moves the glasses grid to x 4.15 and moves its own button to x -6.22, so the button can't be
	/// used twice while the grid is open.
	/// </summary>
	public void glassesButton()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("glasses_Grid"), iTween.Hash ("x", 4.15f, "easetype", iTween.EaseType.linear, "time", 0.7f));
		iTween.MoveTo (GameObject.Find ("glassesButton"), iTween.Hash ("x", -6.22f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		StartCoroutine("ParticlesWorkingCo");
	
	}

	public void locketButton()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("neglace_Grid"), iTween.Hash ("x", 4.15f, "easetype", iTween.EaseType.linear, "time", 0.7f));
		iTween.MoveTo (GameObject.Find ("locketButton"), iTween.Hash ("x", -6.22f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		StartCoroutine("ParticlesWorkingCo");
	
	}

	public void ringButton()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("ring_Grid"), iTween.Hash ("x", 4.15f, "easetype", iTween.EaseType.linear, "time", 0.7f));
		iTween.MoveTo (GameObject.Find ("ringButton"), iTween.Hash ("x", -6.22f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
		StartCoroutine("ParticlesWorkingCo");
	
	}

	/// <summary>
	/// Needs a collider on this object to fire. The name checks give a fixed order. Ok closes the
	/// ring grid and brings in glassesButton. Ok2 closes the glasses grid and brings in
	/// locketButton. Ok3 closes the necklace grid and brings in nextScene.
	/// </summary>
	void OnMouseDown()
	{
		if (transform.name == "Ok")
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("ring_Grid"), iTween.Hash ("x", 6.27f, "easetype", iTween.EaseType.linear, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("Ok"), iTween.Hash ("x", -6.29f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("glassesButton"), iTween.Hash ("x", -3.43f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			// Parenting the worn ring to "body-hen" makes it move with the body from now on,
			// including when BodyAndHen is moved under Loaded.
			GameObject.Find("WearedRing").transform.parent = GameObject.Find("body-hen").transform;
			// Turning off this Ok's collider stops a second click from repeating the confirm.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			

			StartCoroutine("ParticlesWorkingCo");
		}

		if (transform.name == "Ok2")
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("glasses_Grid"), iTween.Hash ("x", 6.27f, "easetype", iTween.EaseType.linear, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("Ok2"), iTween.Hash ("x", -6.29f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("locketButton"), iTween.Hash ("x", -3.43f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			gameObject.GetComponent<BoxCollider>().enabled = false;

			GameObject.Find("Wearedglasses").transform.parent = GameObject.Find("body-hen").transform;	
			StartCoroutine("ParticlesWorkingCo");
		}

		if (transform.name == "Ok3")
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("neglace_Grid"), iTween.Hash ("x", 6.27f, "easetype", iTween.EaseType.linear, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("Ok3"), iTween.Hash ("x", -6.29f, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			// Unlike the other buttons, nextScene moves on y, dropping to 0.07 over one second.
			iTween.MoveTo (GameObject.Find ("nextScene"), iTween.Hash ("y", 0.07f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1.0f));
						gameObject.GetComponent<BoxCollider>().enabled = false;

			GameObject.Find("WearedNeglace").transform.parent = GameObject.Find("body-hen").transform;
			// Moving BodyAndHen under Loaded carries the finished character, with all three worn
			// items, along when nextButton1 moves Loaded.
			GameObject.Find("BodyAndHen").transform.parent = GameObject.Find("Loaded").transform;
			StartCoroutine("ParticlesWorkingCo");

		}

	}
	/// <summary>
	/// Starts the three "GudP" particle effects at once, waits two seconds, then plays the sound
	/// and the CompltPartical burst. It is started by its string name, and each call runs its own
	/// copy, so clicks that come quickly overlap.
	/// </summary>
	IEnumerator ParticlesWorkingCo()
	{
		SharedClass.particles ("GudP1", "GudP2", "GudP3");
		yield return new WaitForSeconds (2.0f);
		SharedClass.AudioPlay ("Particle_Sound_1 (2)");
		GameObject.Find ("CompltPartical").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Left empty. All click handling happens on mouse down.
	/// </summary>
	void OnMouseUp()
	{
	}

	public void nextButton1 ()
	{

		// Both moves use tiny durations, so "lcd" and Loaded snap to their positions. Loaded goes
		// to x -12, which takes the dressed character with it.
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -6.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", 0.005 ));
		iTween.MoveTo(GameObject.Find ("Loaded"),iTween.Hash("x", -12,"y",0.8, "easetype", iTween.EaseType.linear, "time", 0.007f));
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		Destroy (GameObject.Find ("b.g56 (1)"));

		// SceneNumber is set before the load, so the loading scene reads 15. LoadScene only takes
		// effect at the end of this frame, so the lines below still find and change this scene's
		// objects.
		LoadingScene.SceneNumber = 15;
		SceneManager.LoadScene ("LoadingScene");
		// "dress" and "wearedTextures1" are kept through the scene change with DontDestroyOnLoad.
		// wearedTextures1 is then hidden rather than destroyed, so it stays available but not
		// shown.
		DontDestroyOnLoad (GameObject.Find ("dress"));
		DontDestroyOnLoad (GameObject.Find ("wearedTextures1"));
		GameObject.Find("wearedTextures1").GetComponent<SpriteRenderer>().enabled= false;
		
		// The loop runs inclusively over "dot (0)" to "dot (90)", 91 objects in all, and each one
		// must exist for the loop to finish.
		for (int i = 0; i <= 90; i++) {
			GameObject.Find ("dot ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
		}
	}

	void Update ()
	{
	}
}
