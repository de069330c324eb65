/*
 * Runs the ketchup step. Start shows a banner, effects and a hint sprite. The ketchup button plays
 * a timed animation sequence that ends by sliding in the next button, and that button shows an ad
 * and moves on to scene 11.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements.Android;

public class Scene_10 : MonoBehaviour {
	public GameObject button_on;
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(BannerAdPostion.TOP_LEFT);
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3").GetComponent <SpriteRenderer> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The Button component is turned off first so the sequence cannot be started again while it
	/// runs.
	/// </summary>
	public void Ketchup_Button() {
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("Hit_03").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("click4 (1)").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("cap").GetComponent <Animator> ().enabled = true;
		GameObject.Find ("Vector-Smart-Object-3").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
		// The coroutine is started by name, so this string must match the Ketchup method exactly.
		StartCoroutine ("Ketchup");
	}
	
	/// <summary>
	/// Each wait counts from the step before it. The cap animation stops at 1 s, the button
	/// animates from 2 s, "layer" appears at 3 s and "layer-2" at 3.5 s, and cleanup and the next
	/// button's slide begin at 10.5 s.
	/// </summary>
	IEnumerator Ketchup(){
		Debug.Log ("But");
		yield return new WaitForSeconds(1);
		GameObject.Find ("cap").GetComponent <Animator> ().enabled = false;
		yield return new WaitForSeconds(1);
		GameObject.Find ("Button").GetComponent <Animator> ().enabled = true;
		yield return new WaitForSeconds(1);
		GameObject.Find ("layer").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("Button").GetComponent <Animator> ().enabled = false;
		GameObject.Find ("layer").GetComponent <Animator> ().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("layer-2").GetComponent <SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds(7f);
		GameObject.Find ("layer").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("cap").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("layer").GetComponent <Animator> ().enabled = false;
		// Once button_on is deactivated, it and its children are hidden and GameObject.Find no
		// longer returns them.
		button_on.gameObject.SetActive (false);
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		// No islocal key is given, so the target position is in world space.
		iTween.MoveTo (GameObject.Find ("next_Button"), iTween.Hash ("Position", new Vector3 (2.55f, 0, 0), "time", 2f, "easetype", iTween.EaseType.linear));
	}
	public void Next_Button() {
		DorbeVan.ShowUnityAd();
		// SceneNumber is stored before LoadingScene loads, so the value is in place when that
		// scene starts.
		LoadingScene.SceneNumber=11;
		Application.LoadLevel ("LoadingScene");
	}
}
