/*
 * Runs a four-station sequence in which each of four buttons must be pressed twice, moving the
 * "backbox" object one station along after each second press. Start locks buttons two to four, so
 * the stations can only be finished in order. Each Button_On_N adds one to its own counter, plays
 * a click and a drop sound, hides the hint sprite and starts Process_Button_N by name. That
 * coroutine branches on the counter: the first press briefly locks the button, and the second ends
 * the pour, slides backbox on and unlocks the next button. After the fourth station mybutton
 * appears, and Next_Button loads the loading scene for scene 7.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using NatFree;
using UnityEngine.UI;

public class Scene_6 : MonoBehaviour {



	/// <summary>
	/// Press count for the first button; 1 selects the first-press branch of Process_Button_1, 2
	/// the second, and any higher value matches neither branch.
	/// </summary>
	int counter_b1;

	int counter_b2;

	int counter_b3;

	int counter_b4;

    /// <summary>
    /// Stays as set in the scene until the end of Process_Button_4, which activates its GameObject.
    /// </summary>
    public Button mybutton;

	void Start () {
        // Shows a banner at the bottom-left, then plays the opening sound and particle effect.
        DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_LEFT);
            GameObject.Find ("particle1 (1)").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play ();
		// Buttons two to four start disabled, and each is enabled only at the end of the previous
		// button's second-press branch; "On_Button" is not touched here, so the first button is
		// usable from the start.
		GameObject.Find ("On_Button (1)").GetComponent<Button> ().enabled = false;
		GameObject.Find ("On_Button (2)").GetComponent<Button> ().enabled = false;
		GameObject.Find ("On_Button (3)").GetComponent<Button> ().enabled = false;
		// Slides backbox to local x -2.62 over 3 seconds; later steps send it to -0.82, 1.07, 3.2,
		// then 10.2 and 9.55, always keeping y at -0.9728041.
		iTween.MoveTo (GameObject.Find ("backbox"),iTween.Hash("Position",new Vector3(-2.62f,-.9728041f,0),"time",3f,"islocal",true));
		// Shows the hint sprite one second after start.
		Invoke ("ind", 1);
	}
	//To invoke a sprite renderer
	void ind()
	{
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = true;
	}

	void Update () {

	}

	//First Button
	public void Button_On_1()
	{
		// Handler for the first button's click; the others follow the same pattern with the "(1)"
		// to "(3)" suffixed objects.
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		// The counter is raised before the coroutine starts, so Process_Button_1 sees the press
		// being handled: first press 1, second press 2.
		counter_b1++;
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource> ().Play (); //wine drop1
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = false;
		// The coroutine is started by its string name, so renaming the method would break this
		// call without a compile error.
		StartCoroutine ("Process_Button_1");
	}
	//First Button's process
	IEnumerator Process_Button_1()
	{
		// The button is disabled for two seconds, so a second press cannot arrive while the
		// first-press effects play; then it is enabled again and the hint sprite returns.
		if (counter_b1 == 1) { //If first time button clicked
			GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("On_Button").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (2);
			GameObject.Find ("On_Button").GetComponent<Button> ().enabled = true;
			GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// The button is disabled here and never enabled again, so the counter cannot reach 3
		// through the UI.
		if (counter_b1 == 2) {//if second time button clicked
			GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find ("On_Button").GetComponent<Button> ().enabled = false;
			GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
			// After a 1.5 second pause the animator and the juicer sound are stopped, then backbox
			// moves to the next station.
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("after_mixing_-better-copy").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
			iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3( -0.82f ,-.9728041f,0), "time", 3f, "islocal", true));
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			// Enabling On_Button (1) is the only thing that makes Button_On_2 clickable.
			GameObject.Find ("On_Button (1)").GetComponent<Button> ().enabled = true;
		}
	}

	//Second button
	public void Button_On_2()
	{
		
		GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play ();
		counter_b2++;
		Debug.Log("s");
		GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine ("Process_Button_2");
	}
	//Second Button's process
	IEnumerator Process_Button_2()
	{
		// Same two-branch pattern as Process_Button_1, using the "(1)" objects.
		if (counter_b2 == 1) {
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("On_Button (1)").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (2);
			GameObject.Find ("On_Button (1)").GetComponent<Button> ().enabled = true;
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (counter_b2 == 2) {
			GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find ("On_Button (1)").GetComponent<Button> ().enabled = false;
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("after_mixing_-better-copy").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
			// Sends backbox to local x 1.07 and unlocks the third button.
			iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3( 1.07f ,-.9728041f,0), "time", 3f, "islocal", true));
			GameObject.Find ("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("On_Button (2)").GetComponent<Button> ().enabled = true;
		}
	}

	//Third Button
	public void Button_On_3()
	{
		counter_b3++;
		GameObject.Find ("Hit_03 (2)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		Debug.Log("s");
		GameObject.Find ("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine ("Process_Button_3");
	}
	//Third Button's process
	IEnumerator Process_Button_3()
	{
		if (counter_b3 == 1) {
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("On_Button (2)").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (2);
			GameObject.Find ("On_Button (2)").GetComponent<Button> ().enabled = true;
			GameObject.Find ("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (counter_b3 == 2) {
			GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find ("On_Button (2)").GetComponent<Button> ().enabled = false;
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("after_mixing_-better-copy").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
			// Sends backbox to local x 3.2 and unlocks the fourth button.
			iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3( 3.2f ,-.9728041f,0), "time", 3f, "islocal", true));
			GameObject.Find ("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("On_Button (3)").GetComponent<Button> ().enabled = true;
		}
	}
	//Fourth Button
	public void Button_On_4()
	{
		GameObject.Find ("Hit_03 (3)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		counter_b4++;
		Debug.Log ("sp");
		GameObject.Find ("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine ("Process_Button_4");
	}
	//Fourth Button's process
	IEnumerator Process_Button_4()
	{
		if (counter_b4 == 1) {
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("On_Button (3)").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (2);
			GameObject.Find ("On_Button (3)").GetComponent<Button> ().enabled = true;
			GameObject.Find ("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// The final step waits a further 3 seconds after stopping the animator before moving
		// backbox.
		if (counter_b4 == 2) {
			GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find ("On_Button (3)").GetComponent<Button> ().enabled = false;
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("after_mixing_-better-copy").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
			yield return new WaitForSeconds (3);
			// Two MoveTo calls are made on backbox in the same frame, aiming at x 10.2 and then
			// 9.55.
			iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3( 10.2f ,-.9728041f,0), "time", 3f, "islocal", true));
            // Reaches mybutton through the Scene_6 component on the object named "Scene__6" and
            // activates it.
            GameObject.Find("Scene__6").GetComponent<Scene_6>().mybutton.gameObject.SetActive(true);
            iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3( 9.55f ,-.9728041f,0), "time", 3f, "islocal", true));
			
			// Plays the same sound and particle effect as Start, marking the end of the sequence.
			GameObject.Find ("particle1 (1)").GetComponent<AudioSource>().Play ();
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play ();
		}
		
	}

	public void Next_Button()
	{
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		// The static SceneNumber is set before LoadingScene is loaded, so the value is already in
		// place when that scene starts.
		LoadingScene.SceneNumber = 7;
		Application.LoadLevel ("LoadingScene");
	}
}
