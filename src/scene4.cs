/*
 * Runs a dress-up step where the player picks one of ten pockets and one of three dresses.
 * buttonDress and buttonPocket slide a choice panel in. buttonClickDresses and buttonClick store
 * the pick in GameManager, copy the chosen UI button's sprite onto the worn sprite and slide a
 * confirm button in. Ok closes the dress panel and brings in the pocket button; Ok2 closes the
 * pocket panel, scores both picks and reveals "nextScene", after which nextButton1 loads
 * "LoadingScene" carrying the dressed figure along.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SharedClass1;

public class scene4 : MonoBehaviour
{	
	public Color32[] Color;
	public GameObject[] buttons;
	public GameObject[] buttonsDress;
	
	
	// Use this for initialization
	
	void Start () {

		DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_CENTER);
		Camera.main.aspect = 1.5f;		
		// A 0.01 second tween places "lcd" at this position almost at once instead of animating
		// it.
		iTween.MoveTo(GameObject.Find("lcd"),iTween.Hash("x",-3.39, "y",2.77, "easetype",iTween.EaseType.linear,"time",0.01));
		iTween.MoveTo(GameObject.Find("BodyAndHen"), iTween.Hash("x", -34.3f,"easetype",iTween.EaseType.linear,"speed",400,"islocal",true));
		iTween.MoveTo(GameObject.Find("clouds (1)"),iTween.Hash("x",8.7,"easetype","linear","speed",4f,"looptype","loop"));
		iTween.MoveTo(GameObject.Find("clouds"),iTween.Hash("x",9.7,"easetype","linear","speed",4f,"looptype","loop"));
		Camera.main.aspect = 1.5f;

	}

	/// <summary>
	/// Takes a pocket index from 0 to 9. For a = 3 it sets pocketCount to 3 and shows Button3's UI
	/// Image sprite on the SpriteRenderer of "WearedPocket"; other values fall to the default case
	/// and change nothing.
	/// </summary>
	public void buttonClick(int a)
	{
		Debug.Log ("inn");
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();


		// Ok2 is slid in before the switch, so it appears even when the index matches no case.
		iTween.MoveTo (GameObject.Find ("Ok2"), iTween.Hash ("x", -3.13, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));



		switch(a)
		{

		case 0:
			GameManager.Instance.pocketCount=0;
			Debug.Log("0");
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button0").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 1:
			GameManager.Instance.pocketCount=1;
			Debug.Log("0");
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button1").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 2:
			Debug.Log("0");
			GameManager.Instance.pocketCount=2;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button2").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 3:
			Debug.Log("0");
			GameManager.Instance.pocketCount=3;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button3").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 4:
			Debug.Log("0");
			GameManager.Instance.pocketCount=4;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button4").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 5:
GameManager.Instance.pocketCount=5;
			Debug.Log("0");
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button5").GetComponent<Image> ().sprite;	
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 6:
			Debug.Log("0");
			GameManager.Instance.pocketCount=6;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button6").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 7:
			Debug.Log("0");
			GameManager.Instance.pocketCount=7;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button7").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 8:
			Debug.Log("0");
			GameManager.Instance.pocketCount=8;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button8").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 9:
			Debug.Log("0");
			GameManager.Instance.pocketCount=9;
			GameObject.Find ("WearedPocket").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button9").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		default:
			break;

		}

	}

	/// <summary>
	/// Same pattern for dresses, but only 0 to 2 are handled and the source buttons use a doubled
	/// digit: a = 1 reads "Button11" and stores DressCount 1.
	/// </summary>
	public void buttonClickDresses(int a)
	{

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("Ok"), iTween.Hash ("x", -3.13,"easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));

		switch(a)
		{

		case 0:
			GameManager.Instance.DressCount=0;
			
			Debug.Log("0");
			GameObject.Find ("WearedDress").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button00").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");

			break;

		case 1:
GameManager.Instance.DressCount=1;
			Debug.Log("0");
			GameObject.Find ("WearedDress").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button11").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		case 2:
			Debug.Log("0");
			GameManager.Instance.DressCount=2;
			GameObject.Find ("WearedDress").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Button22").GetComponent<Image> ().sprite;
			StartCoroutine("ParticlesWorkingCo");
			break;

		default:
			break;

		}

	}

	/// <summary>
	/// Opens the dress panel by sliding "Image11" to x 4.34 and moves "DressButton" aside to x
	/// -6.22; pressing Ok later sends "Image11" back to 6.27.
	/// </summary>
	public void buttonDress()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Image11"), iTween.Hash("x", 4.34,"easetype",iTween.EaseType.linear,"time",0.7f));
		iTween.MoveTo (GameObject.Find ("DressButton"), iTween.Hash ("x", -6.22, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));


		StartCoroutine("ParticlesWorkingCo");
	}

	/// <summary>
	/// Pocket counterpart of buttonDress, using "Image2" and "pocketButton"; Ok2 returns "Image2"
	/// to 6.27.
	/// </summary>
	public void buttonPocket()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Image2"), iTween.Hash("x", 4.34,"easetype",iTween.EaseType.linear,"time",0.7f));
		iTween.MoveTo(GameObject.Find("pocketButton"),iTween.Hash("x",-6.22, "easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));

		StartCoroutine("ParticlesWorkingCo");
	}


	/// <summary>
	/// Unity calls this only for a collider on the object holding this component, so the script
	/// must also sit on the Ok and Ok2 objects, and it branches on the object's name.
	/// </summary>
	void OnMouseDown()
	{
		if(this.gameObject.transform.name=="Ok")
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo(GameObject.Find("Image11"), iTween.Hash("x", 6.27,"easetype",iTween.EaseType.linear,"time",0.7f));

			iTween.MoveTo (GameObject.Find ("Ok"), iTween.Hash ("x", -6.29, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("pocketButton"), iTween.Hash ("x", -3.22, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			// Disabling the collider stops further OnMouseDown calls, so later clicks on Ok no
			// longer trigger this branch.
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			StartCoroutine("ParticlesWorkingCo");
		}

		if(this.gameObject.transform.name=="Ok2")
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo(GameObject.Find("Image2"), iTween.Hash("x", 6.27,"easetype",iTween.EaseType.linear,"time",0.7f));
			iTween.MoveTo (GameObject.Find ("Ok2"), iTween.Hash ("x", -6.29, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.7f));
			iTween.MoveTo (GameObject.Find ("nextScene"), iTween.Hash ("y", 0.07, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
			// Each pick scores 25 on a match with the GameManager target and 0 otherwise:
			// pocketCount 4 with pocketMatch 4 gives textpocket 25, while DressCount 2 with
			// dressMatch 1 gives textDress 0.
			if(GameManager.Instance.pocketCount==GameManager.Instance.pocketMatch)
			{
				GameManager.Instance.textpocket=25;
			}
			else
			{
				GameManager.Instance.textpocket=0;
			}
			if(GameManager.Instance.dressMatch==GameManager.Instance.DressCount)
			{
				GameManager.Instance.textDress=25;
			}


			else
			{
				GameManager.Instance.textDress=0;
			}

			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			StartCoroutine("ParticlesWorkingCo");
		}

	}

	/// <summary>
	/// Unlike the looping version in scene3, this runs once per start, adding a sound two seconds
	/// in; each click starts a new instance, so quick clicks overlap.
	/// </summary>
	private	IEnumerator ParticlesWorkingCo()
	{
		SharedClass.particles ("GudP1","GudP2","GudP3");
		yield return new WaitForSeconds (2f);
		SharedClass.AudioPlay("Particle_Sound_1 (2)");
		GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
	}

	void OnMouseUp()
	{

	}

		public void nextButton1()
		{
		

		
		
			Debug.Log ("pocket value" + GameManager.Instance.textpocket);
			Debug.Log ("dress value" + GameManager.Instance.textDress);


		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

			// LoadScene completes only in the next frame, so the Find calls below still reach this
			// scene's objects.
			SceneManager.LoadScene ("LoadingScene");
		// Keeps "dress" and "wearedTextures1" alive across the load while hiding their sprites.
		DontDestroyOnLoad (GameObject.Find ("dress"));
		DontDestroyOnLoad (GameObject.Find ("wearedTextures1"));
		GameObject.Find ("dress").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer> ().enabled = false;
		// Hides 91 objects, "dot (0)" through "dot (90)"; each must exist, since a null Find
		// result makes the GetComponent call throw.
		for (int k = 0; k <= 90; k++) {



			GameObject.Find ("dot (" + k + ")").GetComponent<SpriteRenderer> ().enabled = false;


		}


		
	
	}

	// Update is called once per frame
	void Update () {
		



			
	}






	
	
	
	
	
	
}
