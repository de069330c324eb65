/*
 * Drives the farm scene. Awake picks a random face from 0 to 3 and a character index from 0 to 6
 * for the shared GameManager, and shows that character. Start begins looping particles, clouds,
 * blinking and wing flaps, animates the hen, and copies its part sprites onto the hen_load
 * objects. When the MoveNext tween finishes, JumpToNextScene shows the next button, gathers the
 * character and hen under BodyAndHen, and shrinks that group to nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class farming_2 : MonoBehaviour {
	private int randomface;
	/// <summary>
	/// Indexed by randomface, so all four slots must be filled in the inspector.
	/// </summary>
	public GameObject[] face=new GameObject[4];
	void Awake(){
		// Fixes the camera to a 3:2 aspect ratio whatever the screen shape.
		Camera.main.aspect = 1.5f;
		randomface = Random.Range (0, 4);
		print ("random face " + randomface);
		// The integer overload of Random.Range excludes its maximum, so this yields 0 to 6.
		GameManager.Instance.CharactersCount = UnityEngine.Random.Range (0, 7);
		// The Characters array used here is the one on the farming_2 attached to the object named
		// Main.
		GameObject.Find ("Main").GetComponent<farming_2>().Characters[GameManager.Instance.CharactersCount].SetActive(true);
	}
	/// <summary>
	/// Eight slots, indexed by GameManager.Instance.CharactersCount both here and in
	/// JumpToNextScene.
	/// </summary>
	public GameObject[] Characters=new GameObject[8];

	/// <summary>
	/// Each pass lasts 4 seconds and then starts a fresh copy of itself by name, so the effects
	/// repeat for as long as this object stays active.
	/// </summary>
	IEnumerator ParticlesWorkingCo(){
		SharedClass1.SharedClass.particles ("GudP1", "GudP2", "GudP3");
		yield return new WaitForSeconds (2f);
		SharedClass1.SharedClass.AudioPlay ("Particle_Sound_1 (1)");
		GameObject.Find ("CompltPartical").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);

		StartCoroutine ("ParticlesWorkingCo");
	}
	IEnumerator Start ()
	{
		StartCoroutine ("ParticlesWorkingCo");
		iTween.MoveTo (GameObject.Find ("clouds (1)"), iTween.Hash ("x", 8.7, "easetype", "linear", "speed", 4f,"looptype","loop"));
		iTween.MoveTo (GameObject.Find ("clouds"), iTween.Hash ("x", 9.7, "easetype", "linear", "speed", 4f,"looptype","loop"));

		MoveHen ();
		LoadHenAndPosition ();
		yield return new WaitForSeconds (1f);

	}

	void LoadHenAndPosition()
	{
		// Gives each hen_load object the current sprite of the matching hen part.
		GameObject.Find ("hen_load body").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("body-hen").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load leg").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("leg").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load leg-2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("leg-2").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load wing").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("wing").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load lences").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lences").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load eye-bowl").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("eye-bowl").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load close-eye1").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("close-eye1").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load red down").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("red down").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load red up").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("red up").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load beak down").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("beak down").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load beak UP").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("beak UP").GetComponent<SpriteRenderer> ().sprite;

		// Only the head parts get their positions copied. The body, legs and wing keep their own
		// positions.
		GameObject.Find ("hen_load lences").transform.position = GameObject.Find ("lences").transform.position;
		GameObject.Find ("hen_load eye-bowl").transform.position = GameObject.Find ("eye-bowl").transform.position;
		GameObject.Find ("hen_load close-eye1").transform.position = GameObject.Find ("close-eye1").transform.position;
		GameObject.Find ("hen_load red down").transform.position = GameObject.Find ("red down").transform.position;
		GameObject.Find ("hen_load red up").transform.position = GameObject.Find ("red up").transform.position;
		GameObject.Find ("hen_load beak down").transform.position = GameObject.Find ("beak down").transform.position;
		GameObject.Find ("hen_load beak UP").transform.position = GameObject.Find ("beak UP").transform.position;
	}
	void MoveHen()
	{
		
		print("random no is "+randomface);
		// Stored in the singleton so later scenes can read which face was chosen.
		GameManager.Instance.randFace = randomface;
		face [randomface].SetActive (true);
		// The number selects the object named face plus that number. For example, randomface 2
		// animates face2 and copies its sprite and position onto hen_load face.
		HenAnimation (randomface);
		StartCoroutine (eyeClose ());
		StartCoroutine (wings ());

	}
	void HenAnimation(int no)
	{
		iTween.RotateTo (GameObject.Find ("beak down"), iTween.Hash ("z", 0, "time", 0.2f, "looptype", "pingpong", "easetype", "linear"));
		iTween.RotateTo (GameObject.Find ("leg"), iTween.Hash ("z", -40f, "time", 0.5f, "looptype", "pingpong", "easetype", "linear"));
		iTween.RotateTo (GameObject.Find ("leg-2"), iTween.Hash ("z", 15f, "time", 0.5f, "looptype", "pingpong", "easetype", "linear"));
		// MoveNext travels to x 16.5 at 1 unit per second, and its completion calls
		// JumpToNextScene, so the length of this walk decides when the next button appears.
		iTween.MoveTo (GameObject.Find ("MoveNext"), iTween.Hash ("x",16.5, "easetype", "linear", "speed", 1f,"OnComplete","JumpToNextScene","OnCompleteTarget",this.gameObject));
		iTween.RotateTo (GameObject.Find ("face"+no), iTween.Hash ("z", -10, "easetype","linear" , "time",0.3f,"looptype","pingpong"));
		GameObject.Find ("hen_load face").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("face"+no).GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("hen_load face").transform.position = GameObject.Find ("face"+no).transform.position;
		iTween.RotateTo (GameObject.Find ("red down"), iTween.Hash ("z",8 ,"easetype" ,"linear", "time",0.3f,"looptype","pingpong"));
		SharedClass1.SharedClass.AudioPlay("Wow (1)");

	}
	void JumpToNextScene(){
		print("Next scene is called");
		iTween.MoveTo (GameObject.Find ("nextScene"), iTween.Hash("y", -0.05, "easetype", iTween.EaseType.easeInElastic,"time",0.1f));
		iTween.RotateTo (GameObject.Find ("nextScene"), iTween.Hash ("z",  1.2, "easetype", iTween.EaseType.easeInOutBounce,"looptype","pingPong"));
		// The character and body-hen are reparented before the scale tween, so both shrink
		// together with BodyAndHen.
		Characters [GameManager.Instance.CharactersCount].transform.parent = GameObject.Find ("BodyAndHen").transform;
		GameObject.Find ("body-hen").transform.parent = GameObject.Find ("BodyAndHen").transform;
		iTween.ScaleTo (GameObject.Find("BodyAndHen"), iTween.Hash("x", 0f,"y", 0f,"easetype", iTween.EaseType.linear,"speed", 400));
		DontDestroyOnLoad (GameObject.Find ("hen_load body"));
	}
	/// <summary>
	/// Shows the closed eye for 0.2 seconds, then hides it for 1 second, then restarts itself,
	/// giving a 1.2-second blink cycle.
	/// </summary>
	IEnumerator eyeClose()
	{
		GameObject.Find ("close-eye1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("close-eye1").GetComponent<SpriteRenderer> ().enabled = false;

		yield return new WaitForSeconds (1f);
		StartCoroutine( eyeClose ());
	}
	/// <summary>
	/// Rotates the wing to 45 degrees over 0.3 seconds, waits 0.4 seconds, rotates it back, waits
	/// 0.8 seconds, and then restarts.
	/// </summary>
	IEnumerator wings()
	{
		iTween.RotateTo (GameObject.Find("wing"),iTween.Hash("y", 45,"easetype", "linear","time", 0.3f));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find("wing"),iTween.Hash("y", 0,"easetype", "linear","time", 0.3f));

		yield return new WaitForSeconds (0.8f);
		StartCoroutine (wings ());
	}

}
