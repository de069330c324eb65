/*
 * Runs the washing step, in which two buttons take turns, each driven by its own counter. Each
 * tomato press moves the next of three tomatoes to the wash spot and hands control to the shower
 * button. The shower button then takes two presses per tomato. The first sprays for three seconds.
 * The second stops the spray, moves the tomato to its own resting place and hands control back.
 * After the third tomato's second shower press, the next button slides in and leads to scene 4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements.Android;

public class Scene_3 : MonoBehaviour {
	/// <summary>
	/// Counts shower presses from 0. Odd values spray, even values finish a tomato, and values
	/// above 6 do nothing.
	/// </summary>
	int Shower_Conter;
	/// <summary>
	/// Counts tomato presses. Values 1 to 3 choose which tomato moves; later presses only hide the
	/// hints and play the click.
	/// </summary>
	int tomato_Conter;
	// Use this for initialization
	void Start ()
	{
		DorbeVan.ShowAddBanner(BannerAdPostion.TOP_RIGHT);
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3").GetComponent <SpriteRenderer> ().enabled = true;
		// The shower button starts disabled, so the first press has to be on the tomato button.
		GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void Tomatoo_Move(){
		// Both hint sprites are hidden on every press. The first press then shows the "(1)" hint
		// again.
		GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("Vector-Smart-Object-3").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("click4 (1)").GetComponent <AudioSource>().Play ();
		tomato_Conter++;
		// Press 1 sends "tomato", press 2 "tomato (1)" and press 3 "tomato (2)", all to the same
		// local position.
		if (tomato_Conter==1) 
		{
			GameObject.Find ("water-dripping_Mkt7daNu (1)").GetComponent <AudioSource>().Play ();
			iTween.MoveTo (GameObject.Find ("tomato"), iTween.Hash ("Position", new Vector3 (3.12f, -0.22f, 0), "time", 3f, "islocal", true));
			GameObject.Find ("tamatoo_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent <SpriteRenderer> ().enabled = true;
		}
		else if (tomato_Conter==2) 
		{
			GameObject.Find ("water-dripping_Mkt7daNu (1)").GetComponent <AudioSource>().Play ();
			iTween.MoveTo (GameObject.Find ("tomato (1)"), iTween.Hash ("Position", new Vector3 (3.12f, -0.22f, 0), "time", 3f, "islocal", true));
			GameObject.Find ("tamatoo_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		else if (tomato_Conter==3) 
		{
			iTween.MoveTo (GameObject.Find ("tomato (2)"), iTween.Hash ("Position", new Vector3 (3.12f, -0.22f, 0), "time", 3f, "islocal", true));
			GameObject.Find ("tamatoo_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		
	}
	public void Shower_Button(){
		// The pour sound plays on every shower press, including the presses that stop the spray.
		GameObject.Find ("water_pour (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("click4 (1)").GetComponent <AudioSource>().Play ();
		StartCoroutine (Shower_Buttons());
	}
	IEnumerator Shower_Buttons(){
		// The counter goes up once before any branch runs. The tested values are all different, so
		// only one branch matches each call.
		Shower_Conter ++;
		if (Shower_Conter==1) 
		{
			GameObject.Find ("shower_particl1").GetComponent <ParticleSystem> ().Play ();
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			// The button stays off through three seconds of spraying, so the finishing press
			// cannot come sooner.
			yield return new WaitForSeconds(3);
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		else if (Shower_Conter==2) 
		{
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("shower_particl1").GetComponent <ParticleSystem> ().Stop ();
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			// Each finished tomato goes to its own x position: 8.56, 7.56 and 6.89 for the first,
			// second and third.
			iTween.MoveTo (GameObject.Find ("tomato"), iTween.Hash ("Position", new Vector3 (8.56f, -0.08f, 0), "time", 3f, "islocal", true));
			// Turning the tomato button back on hands control back for the next tomato.
			GameObject.Find ("tamatoo_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		if (Shower_Conter==3) 
		{
			GameObject.Find ("shower_particl1").GetComponent <ParticleSystem> ().Play ();
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			yield return new WaitForSeconds(3);
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		else if (Shower_Conter==4) 
		{
			GameObject.Find ("shower_particl1").GetComponent <ParticleSystem> ().Stop ();
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("tomato (1)"), iTween.Hash ("Position", new Vector3 (7.56f, -0.08f, 0), "time", 3f, "islocal", true));
			GameObject.Find ("tamatoo_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		if (Shower_Conter==5) 
		{
			GameObject.Find ("shower_particl1").GetComponent <ParticleSystem> ().Play ();
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
			yield return new WaitForSeconds(3);
			GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
		else if (Shower_Conter==6) 
		{
			GameObject.Find ("shower_particl1").GetComponent <ParticleSystem> ().Stop ();
				GameObject.Find ("Shower_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("tomato (2)"), iTween.Hash ("Position", new Vector3 (6.89f, -0.08f, 0), "time", 3f, "islocal", true));
				// On the sixth press neither button is turned back on, which ends the washing, and
				// the next button slides in.
				iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("Position", new Vector3 (2.34f, 0.15f, 0), "time", 3f, "islocal", true));
			GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();
		}
	}
	public void Next_Button() {
		GameObject.Find ("click4 (1)").GetComponent <AudioSource>().Play ();
		// SceneNumber is stored before LoadingScene loads, so the value is in place when that
		// scene starts.
		LoadingScene.SceneNumber=4;
		Application.LoadLevel ("LoadingScene");
	}
}
