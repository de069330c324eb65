/*
 * Runs the truck step. Start shows a banner and slides in "Next_Button (1)". The truck button
 * plays effects and starts a coroutine that scrolls the background for five seconds while the
 * tyres animate. It then stops the tyres and slides in the "next scene" object that leads to scene
 * 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements.Android;

public class Scene_2 : MonoBehaviour {

	public GameObject truck_Start_Button;

	// Use this for initialization
	void Start ()
	{
		DorbeVan.ShowAddBanner(BannerAdPostion.TOP_LEFT);
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("Next_Button (1)"), iTween.Hash ("Position", new Vector3 (-356, -239, 0), "time", 3f, "islocal", true));
	}
	

	// Update is called once per frame
	void Update ()
	{
	}
	public void Truck_Move_Button(){
		GameObject.Find ("Hit_03").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("jg-032316-sfx-semi-truck-pulling-out-of-parking-lot (1)").GetComponent <AudioSource>().Play ();
		StartCoroutine(Move_Truck());
	}
	IEnumerator Move_Truck(){
		GameObject.Find ("tyre").GetComponent <Animator> ().enabled =true;
		GameObject.Find ("tyre (1)").GetComponent <Animator> ().enabled =true;
		// This tween lasts five seconds, the same as the wait below, so the tyre animators stop
		// when the background stops moving.
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("Position", new Vector3 (-7f, 0.93f, 0f), "time", 5f, "easetype", iTween.EaseType.linear));
		// After it is deactivated, GameObject.Find no longer returns this object.
		GameObject.Find ("Next_Button (1)").SetActive (false);
	
		yield return new WaitForSeconds (5);
		GameObject.Find ("tyre").GetComponent <Animator> ().enabled =false;
		GameObject.Find ("tyre (1)").GetComponent <Animator> ().enabled =false;
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("next scene"), iTween.Hash ("Position", new Vector3 (311, -259, 0), "time", 3f, "islocal", true));
	}
	public void Next_Button_Scene3() {
		// SceneNumber is stored before LoadingScene loads, so the value is in place when that
		// scene starts.
		LoadingScene.SceneNumber=3;
		Application.LoadLevel ("LoadingScene");
	}
}
