/*
 * Runs a two-press mixer step. Button_On starts a looping shake of "mixer" with the juicer sound,
 * hides shake_counter and shows shake_counter1. Button_On1 stops the sound and the shake and
 * reveals Next_button. Next_button_click disables the next button and plays effects, and 1.5
 * seconds later nextmove sets scene 8 and loads the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using NatFree;

public class Scene_7 : MonoBehaviour {

	/// <summary>
	/// shake_counter and shake_counter1 are swapped in Button_On: the first is deactivated and the
	/// second activated.
	/// </summary>
	public GameObject shake_counter;

	public GameObject shake_counter1;

	public GameObject Next_button;

	void Start () {
        DorbeVan.ShowAddBanner(BannerAdPostion.TOP_RIGHT);
        GameObject.Find ("particle1 (1)").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play ();
		Invoke ("ind", 1);
	}
	//To invoke on sprite renderer
	void ind()
	{
		
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = true;
		
	}

	void Update () {
	
	}

	//On Button
	public void Button_On()
	{
		

		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click5 (1)").GetComponent<AudioSource> ().Play ();
		Debug.Log ("pause");
		GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = false;
		// Rotates mixer by 10 on z with a ping-pong loop, so the shake continues until iTween.Stop
		// in Button_On1.
		iTween.ShakeRotation (GameObject.Find ("mixer"), iTween.Hash ("z", 10f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", .5f, "time", 1f, "islocal", true));
		shake_counter.gameObject.SetActive (false);
		shake_counter1.gameObject.SetActive (true);
	}
	//On Button clicked second time
	public void Button_On1()
	{
		GameObject.Find ("click5 (1)").GetComponent<AudioSource> ().Play ();
		Debug.Log ("pause2");
		GameObject.Find ("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find ("mixer"));
		Next_button.gameObject.SetActive (true);
	}

	public void Next_button_click()
	{
		// Disabling the button keeps extra clicks from scheduling nextmove again during the 1.5
		// second delay.
		GameObject.Find ("Next_Button").GetComponent<Button> ().enabled = false;

		GameObject.Find ("particle1 (1)").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("click5 (1)").GetComponent<AudioSource> ().Play ();
		// The delay gives the effects time to play before the scene changes.
		Invoke ("nextmove", 1.5f);

	}

	void nextmove()
	{
		LoadingScene.SceneNumber = 8;
		Application.LoadLevel ("LoadingScene");
	}
}
