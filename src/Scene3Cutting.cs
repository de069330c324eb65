/*
 * Runs a scene as a chain of tap-driven steps, each a coroutine that plays animation, sound and
 * particles for a fixed time and then hands control on. Each step coroutine turns off the
 * tk2dButton that started it. The shower step ends by sliding the iron in and enabling its button,
 * and the chowk step ends the same way with the Scissor. The iron and scissor steps end by sliding
 * the "next" object in, and play() then picks the loading target from
 * GameManager.Instance.DressCount. Objects are looked up by name with GameObject.Find on every
 * use, so a renamed or missing object raises a NullReferenceException at that step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.Advertisements.Android;

public class Scene3Cutting : MonoBehaviour {
	/// <summary>
	/// Shown and hidden every 0.2 s by scissorfun during cutting, and left hidden once cutting
	/// ends.
	/// </summary>
	public GameObject scissor;
	/// <summary>
	/// Blinked by scissorfun1 in the opposite phase to scissor, and left shown once cutting ends.
	/// </summary>
	public GameObject scissor1;

	/// <summary>
	/// Plays a sound and three named effects through SharedClass1, then after 2 s a second sound
	/// and the CompltPartical system; both step coroutines start it by string name at their
	/// milestones.
	/// </summary>
	IEnumerator ParticlesWorkingCo()
	{
		SharedClass1.SharedClass.AudioPlay ("Particle_Sound_1 (2)");
		SharedClass1.SharedClass.particles ("GudP1","GudP2","GudP3");
		yield return new WaitForSeconds (2f);
		SharedClass1.SharedClass.AudioPlay ("Particle_Sound_1 (2)");	GameObject.Find ("CompltPartical").GetComponent<ParticleSystem> ().Play ();
	}
	void Start()
	{
		DorbeVan.ShowAddBanner(BannerAdPostion.TOP_CENTER);
			
		// With looptype loop, iTween moves each cloud layer to its x at 4 units per second, then
		// jumps it back to its start and repeats.
		iTween.MoveTo (GameObject.Find ("clouds (1)"), iTween.Hash ("x",8.7, "easetype" , "linear", "speed",4f,"looptype","loop"));
		iTween.MoveTo (GameObject.Find ("clouds"), iTween.Hash ("x",9.7, "easetype" , "linear", "speed",4f,"looptype","loop"));
		// Forces a 3:2 view whatever the device screen ratio.
		Camera.main.aspect = 1.5f;
		GameManager.Instance.ctr = 0;
		// The ping-pong scale between 1 and 1.1 marks shower1 as the next thing to tap; onshower
		// ends the pulse by scaling back to 1.
		iTween.ScaleTo (GameObject.Find ("shower1"), iTween.Hash ("x", 1.1, "y", 1.1, "time", 1f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	/// <summary>
	/// Timeline after the tap: shower runs 8 s, completion effects start at 8 s, and at 8.5 s the
	/// shower leaves, the drops lose their colliders and the iron arrives pulsing with its button
	/// live.
	/// </summary>
	IEnumerator onshower () {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play();
		iTween.ScaleTo (GameObject.Find ("shower1"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("shower1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("shower1").GetComponent<Animator>().enabled=true;
		GameObject.Find ("water").GetComponent<AudioSource>().Play();
		// The bound is inclusive, so this touches 21 objects, "water drop (0)" through "water drop
		// (20)".
		for (int i = 0; i <= 20; i++) {
			GameObject.Find ("water drop (" + i + ")").GetComponent<BoxCollider>().enabled=true;
		}
		yield return new WaitForSeconds (8f);
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("shower1").GetComponent<Animator>().enabled=false;
		GameObject.Find ("water").GetComponent<AudioSource>().Stop();
		StartCoroutine ("ParticlesWorkingCo");
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("shower1"), iTween.Hash ("x", 6.24f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		// These colliders stay off only between the shower and iron steps; oniron turns them back
		// on straight away.
		for (int i = 0; i <= 20; i++) {
			GameObject.Find ("water drop (" + i + ")").GetComponent<BoxCollider>().enabled=false;
		}
		iTween.MoveTo (GameObject.Find ("iron"), iTween.Hash ("x", 7.12f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		GameObject.Find ("iron").GetComponent<tk2dButton>().enabled=true;
		iTween.ScaleTo (GameObject.Find ("iron"), iTween.Hash ("x", 1.1, "y", 1.1, "time", 1f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Timeline: effects at 0 s, ironing animation and sounds for 4 s, then the wrinkles sprite is
	/// hidden and the iron leaves, and at 4.5 s a second effects run starts and "next" slides in.
	/// </summary>
	IEnumerator oniron()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play();
		StartCoroutine ("ParticlesWorkingCo");
		for (int i = 0; i <= 20; i++) {
			GameObject.Find ("water drop (" + i + ")").GetComponent<BoxCollider>().enabled=true;
		}
		iTween.ScaleTo (GameObject.Find ("iron"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));
		GameObject.Find ("iron").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("iron").GetComponent<Animator>().enabled=true;
		GameObject.Find ("steam").GetComponent<AudioSource>().Play();
		GameObject.Find ("ironsound").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (4f);
		// Hiding the wrinkles sprite at the moment the animation stops is what shows the step as
		// finished.
		GameObject.Find ("wrinkles").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("iron").GetComponent<Animator>().enabled=false;
		GameObject.Find ("steam").GetComponent<AudioSource>().Stop();
		GameObject.Find ("ironsound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Stop ();
		iTween.MoveTo (GameObject.Find ("iron"), iTween.Hash ("x", 9.78f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("ParticlesWorkingCo");
		// Local y 1.63 brings "next" into view; onscissor later sends it to -1.63.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 1.63f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Timeline: dots get colliders at 0 s, the marking animation runs from 0.5 s to 9 s, the cloth
	/// sprite is hidden at 9 s, chowk leaves at 9.5 s, and the Scissor arrives at 10 s.
	/// </summary>
	IEnumerator onchowk()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play();
	
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();

		iTween.ScaleTo (GameObject.Find ("chowk"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));

		GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Play ();
		// Inclusive bound: 91 objects, "dot (0)" through "dot (90)".
		for (int i = 0; i <= 90; i++) {
			GameObject.Find ("dot ("+i+")").GetComponent<BoxCollider>().enabled=true;
		}
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("chowk").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("chowk").GetComponent<Animator>().enabled=true;
		GameObject.Find ("marking").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (8.5f);
		GameObject.Find ("cloth").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("chowk").GetComponent<Animator>().enabled=false;
		GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("marking").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("chowk"), iTween.Hash ("x", -5.7f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", -4.05f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Scissor"), iTween.Hash ("x", 1.1, "y", 1.1, "time", 1f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("Scissor").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Blinking and cutting effects start at 0 s, and the pieces "1", "3", "4" and "2" slide out at
	/// 2, 4, 6 and 8 s. At 8 s the scissor also leaves and the blinking stops, and at 9 s "next"
	/// slides out.
	/// </summary>
	IEnumerator onscissor()
	{
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play();
		// These are started by string name, because only coroutines started that way can be ended
		// by StopCoroutine with a name as below.
		StartCoroutine("scissorfun");
		StartCoroutine("scissorfun1");
		GameObject.Find ("Scissor").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Scissor").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("cutting").GetComponent<AudioSource>().Play();
		GameObject.Find ("scissorpart").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Scissor"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("1"), iTween.Hash ("y", 3.87f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("3"), iTween.Hash ("y", 3.87f, "time", 1f, "islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("4"), iTween.Hash ("y", -5.74f, "time", 1f, "islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("2"), iTween.Hash ("y", -5.74f, "time", 1f, "islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", -6.78f, "time", 1f, "islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Scissor").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("cutting").GetComponent<AudioSource>().Stop();
		GameObject.Find ("scissorpart").GetComponent<ParticleSystem> ().Stop ();
		// Ends both blink loops, then hides the blinking frame for good and leaves the other one
		// shown, as it is whenever scissor is hidden.
		StopCoroutine ("scissorfun");
		StopCoroutine ("scissorfun1");
		scissor.SetActive (false);
		scissor1.SetActive (true);
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", -1.63f, "time", 1f, "islocal",true,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Restarts itself by string name after each 0.4 s cycle, so it runs until
	/// StopCoroutine("scissorfun") or StopAllCoroutines is called or the object is disabled;
	/// onscissor stops it at the end of cutting.
	/// </summary>
	IEnumerator scissorfun()
	{
		yield return new WaitForSeconds (0.2f);
		scissor.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		scissor.SetActive (false);
		StartCoroutine ("scissorfun");
	}
	/// <summary>
	/// Mirrors scissorfun in the opposite phase: at 0.2 s scissor turns on while scissor1 turns
	/// off, and at 0.4 s they swap back, so the two frames alternate.
	/// </summary>
	IEnumerator scissorfun1()
	{
		yield return new WaitForSeconds (0.2f);
		scissor1.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		scissor1.SetActive (true);
		// Restarting by name keeps the loop stoppable through StopCoroutine("scissorfun1").
		StartCoroutine ("scissorfun1");
	}
	/// <summary>
	/// Maps DressCount 0, 1 and 2 to scene numbers 7, 8 and 9, storing the number in the static
	/// LoadingScene.SceneNumber before loading the scene named LoadingScene. Any other count plays
	/// the click sound and loads nothing.
	/// </summary>
	public void play()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play();

		if (GameManager.Instance.DressCount == 0) {
			LoadingScene.SceneNumber = 7;
			SceneManager.LoadScene ("LoadingScene");	
		} else if (GameManager.Instance.DressCount == 1) {
			LoadingScene.SceneNumber = 8;
			SceneManager.LoadScene ("LoadingScene");	
		} else if (GameManager.Instance.DressCount == 2) {
			LoadingScene.SceneNumber = 9;
			SceneManager.LoadScene ("LoadingScene");	
		}
	}
	void Update()
	{
	}
}
