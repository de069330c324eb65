/*
 * Opens a scene with a particle and sound burst, a "text" object that drops to y 0 and goes back
 * to y 5.5 after 2.5 seconds, a bottom-centre banner, and, after two seconds, chock_button
 * followed by its indicator. next_button moves dress_1 away, reparents objects under Loaded,
 * starts the "fade_1" animator and, 1.9 seconds later, keeps Loaded and opens the loading scene
 * with SceneNumber 10.
 */
using UnityEngine;
using System.Collections;
using SharedClass1;
public class scene_3_t : MonoBehaviour {
	public UnityEngine.UI.Button btn9;
	[Header("Dress Colors")]
	[Space]
	public Color32[] colors;


	/// <summary>
	/// The sound plays twice: once with the first particles and again with CompltPartical two
	/// seconds later.
	/// </summary>
	IEnumerator ParticlesWorkingCo()
	{
		SharedClass.AudioPlay ("Particle_Sound_1 (2)");
		SharedClass.particles ("GudP1", "GudP2", "GudP3");
		yield return new WaitForSeconds (2.0f);
		SharedClass.AudioPlay ("Particle_Sound_1 (2)");
		GameObject.Find ("CompltPartical").GetComponent<ParticleSystem> ().Play ();
	}
	// Use this for initialization
	void Start ()
	{
		Camera.main.aspect = 3.0f / 2.0f;
		StartCoroutine (ParticlesWorkingCo ());
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 0, "easetype", iTween.EaseType.easeOutBounce));
		// Invoke calls move_text_back by name, so renaming that method stops the text from going
		// back up.
		Invoke ("move_text_back", 2.5f);

		DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_CENTER);
		welmedex_garririo_namespace.Welmedex_Garririo.indicator_movement_xy ("indicator_5", -0.11f, 0.8f, 5);
		for (int i = 1; i <= 5; i++) {
		}

		StartCoroutine (move_chock_in_scene ());
	}

	void move_text_back ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));

	}

	// Update is called once per frame
	void Update ()
	{
		// Escape loads the scene at build index 1 straight away, from any point in this scene.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (1);

		}
	}

	IEnumerator move_chock_in_scene ()
	{

		yield return new WaitForSeconds (2);
		welmedex_garririo_namespace.Welmedex_Garririo.play_sound ("drag");
		welmedex_garririo_namespace.Welmedex_Garririo.HorizontalItween_bounce ("chock_button", 3.86f);
		yield return new WaitForSeconds (0.5f);
		welmedex_garririo_namespace.Welmedex_Garririo.enable_Rnderer ("indicator_5");

	}

	IEnumerator next_button ()
	{
		iTween.MoveTo(GameObject.Find ("dress_1"),iTween.Hash("x",-7.05f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameManager.Instance.SceneNo = 5;
		welmedex_garririo_namespace.Welmedex_Garririo.change_Parent ("sketch", "dress_1");

		yield return new WaitForSeconds (0.2f);
		welmedex_garririo_namespace.Welmedex_Garririo.change_Parent ("dress_1" , "Loaded");
		welmedex_garririo_namespace.Welmedex_Garririo.change_Parent ("sketch" , "dress_1");

		welmedex_garririo_namespace.Welmedex_Garririo.change_Parent ("Indicators" , "Loaded");
		StartCoroutine (ParticlesWorkingCo ());

		welmedex_garririo_namespace.Welmedex_Garririo.enable_animator ("fade_1");
		yield return new WaitForSeconds (1.9f);
		// Loaded is kept only after the 1.9-second wait, which gives the fade time to play before
		// the scene changes.
		DontDestroyOnLoad (GameObject.Find ("Loaded"));
		LoadingScene.SceneNumber = 10;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}
}
