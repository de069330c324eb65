/*
 * Drives the title screen. Start shows a banner ad, plays effects, animates the title and reveals
 * objects "1" to "4" one second apart, and the public methods start play or open store pages.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements.Android;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_LEFT);
		GameObject.Find ("particle1 (1)").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent <ParticleSystem> ().Play ();

		iTween.MoveTo(GameObject.Find("tittle"),iTween.Hash("Position",new Vector3(-189,185,-9000),"time",3f,"islocal",true ));
		iTween.RotateTo(GameObject.Find("tittle"),iTween.Hash("Rotation",new Vector3(10,10,-9000),"time",3f,"islocal",true ));
		GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = true;
		// Start is a coroutine, so each wait pauses only this reveal. The four sprites appear at
		// 0, 1, 2 and 3 seconds.
		yield return new WaitForSeconds(1);
		GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(1);
		GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(1);
		GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;


	}

	// Update is called once per frame
	void Update () {
	
	}
	public void PlayButton()
	{
		// The button is disabled before the one-second Invoke so that repeat taps cannot schedule
		// more scene loads.
		GameObject.Find ("Play_Button").GetComponent <UnityEngine.UI.Button> ().enabled = false;
		GameObject.Find ("tickS").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Hit_03").GetComponent <ParticleSystem> ().Play ();
		Invoke ("moves", 1);
		
	}
	void moves()
	{
		// SceneNumber is stored before LoadingScene loads, so the value is in place when that
		// scene starts.
		LoadingScene.SceneNumber=1;
		Application.LoadLevel ("LoadingScene");
		

	}
	public void rateus()
	{		
		Application.OpenURL("http://itunes.com/apps/selnoria/kitchen.ketchup.factory");
	}
	public void moregames()
	{		
		Application.OpenURL("http://itunes.com/apps/selnoria");
	}
}
