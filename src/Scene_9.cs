/*
 * Caps three bottles in turn with a single button. Each press adds one to counterpress, locks the
 * button, plays the animator on "2" and starts Press. Press stops the animation after 0.3 seconds
 * and shows the cap for the current bottle. For the first two bottles it then slides the capped
 * bottle aside, brings the next one to x -0.68 and unlocks the button about 10 seconds later. The
 * third press moves the last bottle and "box", turns on the bottles' colliders, moves "2" and the
 * button away and leaves the button locked. Next_Button loads scene 10 via LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using NatFree;
using UnityEngine.UI;


public class Scene_9 : MonoBehaviour {

	/// <summary>
	/// Press count; 1, 2 and 3 select the first, second and third bottle branch in Press.
	/// </summary>
	int counterpress;

	public GameObject box;

    void Start () {
        DorbeVan.ShowAddBanner(BannerAdPostion.TOP_RIGHT);
        GameObject.Find ("particle1 (1)").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play ();
		
		// x -0.68 is the capping position that each following bottle is also moved to.
		iTween.MoveTo (GameObject.Find ("bottle"),iTween.Hash("Position", new Vector3 (-.68f, -.8352826f, 0), "time", 3f, "islocal", true));
		GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
	}
	void Update () {
	
	}
	//On the button click
	public void On_Button1()
	{


		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		counterpress++;
		// Disabled here and enabled again only at the end of branches 1 and 2, after 0.3 + 2 + 3 +
		// 5 = 10.3 seconds, so presses cannot overlap.
		GameObject.Find ("on_Button").GetComponent<Button> ().enabled = false;
		GameObject.Find ("2").GetComponent<Animator> ().enabled = true;
		StartCoroutine ("Press");

	}
	//Process of button 
	IEnumerator Press()
	{
		if(counterpress==1)
		{
			yield return new WaitForSeconds (.3f);
			GameObject.Find ("2").GetComponent<Animator> ().enabled = false; 
			GameObject.Find ("cap").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (2.0f);
			// The capped bottle moves out to x 0.69; three seconds later the next bottle is
			// brought into the capping position.
			iTween.MoveTo (GameObject.Find ("bottle"),iTween.Hash("Position", new Vector3 (0.69f, -.8352826f, 0), "time", 3f, "islocal", true));
			yield return new WaitForSeconds (3.0f);
			iTween.MoveTo (GameObject.Find ("bottle (1)"),iTween.Hash("Position", new Vector3 (-.68f, -.8352826f, 0), "time", 3f, "islocal", true));
			yield return new WaitForSeconds (5.0f);
			GameObject.Find ("on_Button").GetComponent<Button> ().enabled = true;
		}
		if(counterpress==2)
		{
			yield return new WaitForSeconds (.3f);
			GameObject.Find ("2").GetComponent<Animator> ().enabled = false; 
			GameObject.Find ("cap1").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (2.0f);
			iTween.MoveTo (GameObject.Find ("bottle (1)"),iTween.Hash("Position", new Vector3 (-0.04f, -.8352826f, 0), "time", 3f, "islocal", true));
			yield return new WaitForSeconds (3.0f);
			iTween.MoveTo (GameObject.Find ("bottle (2)"),iTween.Hash("Position", new Vector3 (-.68f, -.8352826f, 0), "time", 3f, "islocal", true));
			yield return new WaitForSeconds (5.0f);
			GameObject.Find ("on_Button").GetComponent<Button> ().enabled = true;
		}
		if(counterpress==3)
		{   yield return new WaitForSeconds (.3f);
			GameObject.Find ("2").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("cap2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("2").GetComponent<Animator> ().enabled = false; 
			yield return new WaitForSeconds (2.0f);
			iTween.MoveTo (GameObject.Find ("bottle (2)"), iTween.Hash ("Position", new Vector3(-0.79f,-.8352826f,0), "time", 3f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("box"),iTween.Hash("Position",new Vector3(2.57f,-1.85f,0),"time",3f,"islocal",true));

			// The three bottles' BoxColliders are switched on here, after all three are capped.
			GameObject.Find ("bottle").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("bottle (1)").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("bottle (2)").GetComponent<BoxCollider> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("2"), iTween.Hash ("Position", new Vector3(-6.6f, .11f, 0), "time", 3f, "islocal", true));

			iTween.MoveTo (GameObject.Find ("on_Button"), iTween.Hash ("Position", new Vector3(-4.37f,.65f, 0), "time", 3f, "islocal", true));
			GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = true;
			// The button stays disabled after the third branch, so counterpress does not go past 3
			// through the UI.
			GameObject.Find ("on_Button").GetComponent<Button>().enabled = false;
		}
	}
	//Next Button
	public void Next_Button()
	{
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber = 10;
		Application.LoadLevel ("LoadingScene");
	}
}
