/*
 * Runs a scripted kite-match scene in Unity. Start applies saved PlayerPrefs choices by showing
 * one element in each kite, badge and thread array, and starts StartAction, a timed intro of
 * sounds, particles and iTween moves that ends by enabling the ready button. After that, Ready_Btn
 * and the public *_Btn handlers form a chain. Each step's coroutine closes its own button and
 * glow, animates hands and kites, then opens the next one: left, right, down, up, left again,
 * "threads (7)" and Hold. GameManager.Instance.win, set in Start from the saved thread choice,
 * decides which kite rises and which callout plays before holdd_1 loads the next scene. Objects
 * other than the Inspector fields are fetched by name with GameObject.Find on every use.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Holds Inspector-assigned glow and variant references plus one press counter per public handler;
/// every other object it touches is looked up by name at run time.
/// </summary>
public class Competition : MonoBehaviour
{


	/// <summary>
	/// Glow objects that travel with the button chain. Each step's coroutine turns off the glow of
	/// the button it closes and turns on the glow of the button it opens, alongside that button's
	/// tk2dButton component.
	/// </summary>
	public  GameObject readGlow;
	public  GameObject holdGlow;
	public  GameObject rightGlow;
	public  GameObject leftGlow;
	public  GameObject upGlow;
	public  GameObject downGlow;
	/// <summary>
	/// Glow for the "threads (7)" input. left_2 turns it on together with that object's button and
	/// collider, and charhi_Btn_1 turns all three off again.
	/// </summary>
	public  GameObject glowCharhi;
	/// <summary>
	/// Press counters, one per public handler. Each handler increments its counter and then
	/// compares with ==, so a coroutine starts only on an exact count. Left starts left_1 at 1 and
	/// left_2 at 2, while the others act only at 1; further presses just raise the count.
	/// </summary>
	public  int hold ;
	public  int left ;
	public  int right ;
	public  int up ;
	public  int down ;
	/// <summary>
	/// Counts presses on the "threads (7)" input that reach Charhi_Btn.
	/// </summary>
	public  int charhi ;

	/// <summary>
	/// Alternative kite objects for each side. Start leaves one of them active when the matching
	/// PlayerPrefs value is 1 to 10, using index value minus one.
	/// </summary>
	public GameObject[] IndianKites;
	public GameObject[] PakistanKites;

	/// <summary>
	/// Indian_Badges is indexed straight from "IndianBadges", with values 1 to 16. Paki_Badges is
	/// indexed by the same value folded into 0 to 6, so it needs at least seven elements and
	/// Indian_Badges needs sixteen.
	/// </summary>
	public GameObject[] Indian_Badges;
	public GameObject[] Paki_Badges;

	/// <summary>
	/// Short thread variants. Indian_Threads follows "IndianThreads" and Paki_Threads follows
	/// "PakistaniThreads", each for values 1 to 6.
	/// </summary>
	public GameObject[] Indian_Threads;
	public GameObject[] Paki_Threads;

	/// <summary>
	/// Indian_Long_Threads is switched in step with Indian_Threads, from the same key and with the
	/// same index.
	/// </summary>
	public GameObject[] Indian_Long_Threads;
	public GameObject[] _Long_Threads;

	/// <summary>
	/// Starts the intro coroutine, then applies the saved selections in the same call. Each block
	/// tests one PlayerPrefs key against one value, hides every element of the array and shows the
	/// element at value minus one. GetInt returns 0 for a missing key. Zero, or any value no block
	/// tests for, matches nothing and leaves the arrays as the scene has them.
	/// </summary>
	void  Start ()
	{

		// Overrides the aspect ratio Unity would derive from the screen, fixing the main camera at
		// 1.5 (3:2) so the hard-coded tween positions below are framed by that ratio on any
		// display.
		Camera.main.aspect = 1.5f;

		// StartCoroutine runs StartAction only up to its first yield, a 2.7 s wait, and then
		// returns. All PlayerPrefs setup below therefore finishes before any intro step plays.
		StartCoroutine (StartAction());


		// Worked case: "IndianKites" saved as 3 hides every IndianKites element and shows
		// IndianKites[2]. Every block rereads the key, and because the tested values differ, at
		// most one block in the run can match.
		if (PlayerPrefs.GetInt ("IndianKites") == 1) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [0].SetActive (true);
		}
		// The hide-all loop in each block is what keeps a single variant visible, whatever was
		// active in the scene beforehand.
		if (PlayerPrefs.GetInt ("IndianKites") == 2) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 3) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 4) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 5) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 6) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 7) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 8) {

			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [7].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianKites") == 9) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [8].SetActive (true);
		}
		// Ten values are handled, so IndianKites needs at least ten elements to cover the highest
		// one. If the saved index is past the array's end, indexing throws after the whole array
		// has already been hidden, and the rest of Start does not run.
		if (PlayerPrefs.GetInt ("IndianKites") == 10) {
			for (int i = 0; i < IndianKites.Length; i++) {
				IndianKites [i].SetActive (false);
			}
			IndianKites [9].SetActive (true);
		}
		//PakiKites;
		if (PlayerPrefs.GetInt ("PakistanKites") == 1) {
			// Same pattern for the other side's kites, driven by the separate "PakistanKites" key:
			// values 1 to 10 map to PakistanKites[0] to [9].
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 2) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 3) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 4) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 5) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 6) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 7) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 8) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [7].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistanKites") == 9) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [8].SetActive (true);
		}
		// Value 10 shows PakistanKites[9], the last index any block uses.
		if (PlayerPrefs.GetInt ("PakistanKites") == 10) {
			for (int i = 0; i < PakistanKites.Length; i++) {
				PakistanKites [i].SetActive (false);
			}
			PakistanKites [9].SetActive (true);
		}

		// "IndianBadges" picks both badge sets at once. Indian_Badges gets index value − 1, and
		// Paki_Badges gets (value − 1) mod 7, written out case by case. Values 1–7 give 0–6,
		// values 8–14 give 0–6 again, 15 gives 0 and 16 gives 1. Example: 10 shows
		// Indian_Badges[9] and Paki_Badges[2].
		if (PlayerPrefs.GetInt ("IndianBadges") == 1) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [0].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [0].SetActive (true);
		}
		// Tests value 1 again with the same targets, so the end state for 1 stays Indian_Badges[0]
		// and Paki_Badges[0].
		if (PlayerPrefs.GetInt ("IndianBadges") == 1) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [0].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 2) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [1].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 3) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [2].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 4) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [3].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 5) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [4].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 6) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [5].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 7) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [6].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [6].SetActive (true);
		}
		// From here the second index wraps around: value 8 shows Indian_Badges[7] but
		// Paki_Badges[0].
		if (PlayerPrefs.GetInt ("IndianBadges") == 8) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [7].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 9) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [8].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 10) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [9].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 11) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [10].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}

			Paki_Badges [3].SetActive (true);
		}
		// Value 12 gives Indian_Badges[11] and Paki_Badges[4], since (12 − 1) mod 7 = 4.
		if (PlayerPrefs.GetInt ("IndianBadges") == 12) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [11].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 13) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [12].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 14) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [13].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 15) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [14].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			Paki_Badges [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("IndianBadges") == 16) {
			for (int i = 0; i < Indian_Badges.Length; i++) {
				Indian_Badges [i].SetActive (false);
			}
			Indian_Badges [15].SetActive (true);
			for (int i = 0; i < Paki_Badges.Length; i++) {
				Paki_Badges [i].SetActive (false);
			}
			// Value 16, the highest tested, shows Indian_Badges[15] and Paki_Badges[1].
			Paki_Badges [1].SetActive (true);
		}

		/////Indian_Threads


		if (PlayerPrefs.GetInt ("IndianThreads") == 1) {
			// A value n from 1 to 6 in "IndianThreads" shows Indian_Threads[n−1] and
			// Indian_Long_Threads[n−1] and also sets GameManager.Instance.win. Odd n (1, 3, 5)
			// give 1 and even n (2, 4, 6) give 2, and holdd_1 reads win to pick its ending. With
			// no match here, win keeps whatever GameManager already holds.
			for (int i = 0; i < Indian_Threads.Length; i++) {
				Indian_Threads [i].SetActive (false);
			}
			Indian_Threads [0].SetActive (true);
			for (int i = 0; i < Indian_Long_Threads.Length; i++) {
				Indian_Long_Threads [i].SetActive (false);
			}
			Indian_Long_Threads [0].SetActive (true);
			// win = 1 sends holdd_1 into the branch that lifts the Indian kite away and shows
			// "Pakistancallout".
			GameManager.Instance.win = 1;
		}
		if (PlayerPrefs.GetInt ("IndianThreads") == 2) {
			for (int i = 0; i < Indian_Threads.Length; i++) {
				Indian_Threads [i].SetActive (false);
			}
			Indian_Threads [1].SetActive (true);
			for (int i = 0; i < Indian_Long_Threads.Length; i++) {
				Indian_Long_Threads [i].SetActive (false);
			}
			Indian_Long_Threads [1].SetActive (true);
			// win = 2 selects the mirrored ending: the Pakistan kite is lifted away and
			// "Indiacallout" with "indiawins" plays.
			GameManager.Instance.win = 2;
		}
		if (PlayerPrefs.GetInt ("IndianThreads") == 3) {
			for (int i = 0; i < Indian_Threads.Length; i++) {
				Indian_Threads [i].SetActive (false);
			}
			Indian_Threads [2].SetActive (true);
			for (int i = 0; i < Indian_Long_Threads.Length; i++) {
				Indian_Long_Threads [i].SetActive (false);
			}
			Indian_Long_Threads [2].SetActive (true);
			// Value 3 repeats the odd-value result: index 2 for both thread arrays and win = 1.
			GameManager.Instance.win = 1;
		}
		if (PlayerPrefs.GetInt ("IndianThreads") == 4) {
			for (int i = 0; i < Indian_Threads.Length; i++) {
				Indian_Threads [i].SetActive (false);
			}
			Indian_Threads [3].SetActive (true);
			for (int i = 0; i < Indian_Long_Threads.Length; i++) {
				Indian_Long_Threads [i].SetActive (false);
			}
			Indian_Long_Threads [3].SetActive (true);
			GameManager.Instance.win = 2;
		}
		if (PlayerPrefs.GetInt ("IndianThreads") == 5) {
			for (int i = 0; i < Indian_Threads.Length; i++) {
				Indian_Threads [i].SetActive (false);
			}
			Indian_Threads [4].SetActive (true);
			for (int i = 0; i < Indian_Long_Threads.Length; i++) {
				Indian_Long_Threads [i].SetActive (false);
			}
			Indian_Long_Threads [4].SetActive (true);
			GameManager.Instance.win = 1;
		}
		if (PlayerPrefs.GetInt ("IndianThreads") == 6) {
			for (int i = 0; i < Indian_Threads.Length; i++) {
				Indian_Threads [i].SetActive (false);
			}
			Indian_Threads [5].SetActive (true);
			for (int i = 0; i < Indian_Long_Threads.Length; i++) {
				Indian_Long_Threads [i].SetActive (false);
			}
			Indian_Long_Threads [5].SetActive (true);
			// Value 6 shows index 5 in both Indian thread arrays and sets win = 2, like every even
			// value.
			GameManager.Instance.win = 2;
		}
		/////Pakiistan Threads
		if (PlayerPrefs.GetInt ("PakistaniThreads") == 1) {
			// "PakistaniThreads" uses the same hide-all-then-show pattern on Paki_Threads for
			// values 1 to 6. Unlike the Indian side, it switches no long-thread array and does not
			// change win.
			for (int i = 0; i < Paki_Threads.Length; i++) {
				Paki_Threads [i].SetActive (false);
			}
			Paki_Threads [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistaniThreads") == 2) {
			for (int i = 0; i < Paki_Threads.Length; i++) {
				Paki_Threads [i].SetActive (false);
			}
			Paki_Threads [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistaniThreads") == 3) {
			for (int i = 0; i < Paki_Threads.Length; i++) {
				Paki_Threads [i].SetActive (false);
			}
			Paki_Threads [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistaniThreads") == 4) {
			for (int i = 0; i < Paki_Threads.Length; i++) {
				Paki_Threads [i].SetActive (false);
			}
			Paki_Threads [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistaniThreads") == 5) {
			for (int i = 0; i < Paki_Threads.Length; i++) {
				Paki_Threads [i].SetActive (false);
			}
			Paki_Threads [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PakistaniThreads") == 6) {
			for (int i = 0; i < Paki_Threads.Length; i++) {
				Paki_Threads [i].SetActive (false);
			}
			// Value 6 shows Paki_Threads[5], so Paki_Threads needs at least six elements to cover
			// every tested value.
			Paki_Threads [5].SetActive (true);
		}

	}

	/// <summary>
	/// Polls each frame for Escape, which Unity also reports for the Android back button, and loads
	/// "SelectionKitesScenes". The scene change ends this object and any coroutine it is running,
	/// at whatever step the chain has reached.
	/// </summary>
	void  Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene ("SelectionKitesScenes");
		}

	}

	/// <summary>
	/// Intro timeline. Each yield waits in scaled seconds, and each iTween call starts a tween and
	/// returns at once, so the waits set the pacing. Most waits match or exceed the tween they
	/// follow. Where a wait is shorter, such as 0.3 s after a 0.5 s move, the next call goes out
	/// while the earlier tween is still running. Adding every wait, the ready button opens about
	/// 27.1 s after Start.
	/// </summary>
	IEnumerator StartAction ()
	{



		// The first 2.7 s show nothing. Then the "ps" sound and the three Spiral particle systems
		// fire, and they fire again 2.9 s later.
		yield return new WaitForSeconds (2.7f);



		// GameObject.Find only returns active objects and gives null otherwise. "ps", each Spiral
		// and every other name looked up here must exist and be active at that moment, or the
		// chained GetComponent call throws and ends the coroutine.
		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();

		// The three Spiral systems are always played together; the same trio is replayed by every
		// button handler below as tap feedback.
		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem> ().Play ();

		yield return new WaitForSeconds (2.9f);


		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem> ().Play ();

		yield return new WaitForSeconds (0.2f);

		// "cowvoice" starts here and runs until after the exit walk. "cows" is stopped at each
		// halt and restarted for the final exit.
		GameObject.Find ("cowvoice").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("cows").GetComponent<AudioSource> ().Play ();
		// Both sprites move in local space at a fixed y of -1.090118, and only x changes. The
		// Indian one goes to x -2.17 and the other to x 1.48 over 3.6 s; the 5.9 s wait that
		// follows holds them there for about 2.3 s.
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.17f, "y", -1.090118f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.48f, "y", -1.090118f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (5.9f);



		// A 0.5 s dash to the far sides, x 1.91 and -1.92, so the two cross. The wait below
		// matches that time before the sprites are flipped.
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", 1.91f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", -1.92f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.5f);

		// The walking sound is cut as soon as the crossing ends.
		GameObject.Find ("cows").GetComponent<AudioSource> ().Stop ();

		// flipX mirrors each sprite so it faces the way it walks next. Here it is set after the
		// full 0.5 s move plus no extra gap, then 0.1 s passes before the next move.
		GameObject.Find ("cowsindian").GetComponent<SpriteRenderer>().flipX = true;
		GameObject.Find ("cowspaki").GetComponent<SpriteRenderer>().flipX = true;
		yield return new WaitForSeconds (0.1f);

		// Walk back over 1.5 s. The 1.7 s wait leaves 0.2 s of rest after the move before the
		// sprites turn again.
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.04f, "y", -1.090118f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.42f, "y", -1.090118f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.7f);
		GameObject.Find ("cowsindian").GetComponent<SpriteRenderer>().flipX = false;
		GameObject.Find ("cowspaki").GetComponent<SpriteRenderer>().flipX = false;
		yield return new WaitForSeconds (0.2f);

		// Second crossing, also 1.5 s long. Only 0.5 s passes before the flip and 0.1 s more
		// before the return move, so the return is issued while this move has run about 0.6 s of
		// its 1.5 s.
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", 1.91f, "y", -1.090118f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", -1.92f, "y", -1.090118f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("cowsindian").GetComponent<SpriteRenderer>().flipX = true;
		GameObject.Find ("cowspaki").GetComponent<SpriteRenderer>().flipX = true;
		yield return new WaitForSeconds (0.1f);

		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.17f, "y", -1.090118f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.48f, "y", -1.090118f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		// After 0.7 s of the 1.5 s return, the sprites are unflipped and the tilt starts while
		// they are still moving.
		yield return new WaitForSeconds (0.7f);
		GameObject.Find ("cowsindian").GetComponent<SpriteRenderer>().flipX = false;
		GameObject.Find ("cowspaki").GetComponent<SpriteRenderer>().flipX = false;
		// Tilts the two sprites in opposite directions, 10.18 and -16.22 degrees about z. They are
		// then leveled while stepping inward to x -1.52 and 1.32, and the next lines snap them
		// back out in 0.1 s. This tilt, lunge and snap-back cycle repeats below.
		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 10.18f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", -16.22f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.5f);

		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -1.52f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.32f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


		yield return new WaitForSeconds (0.5f);

		// The 0.1 s snap back to the starting x values is the fastest move in the intro; the 0.1 s
		// wait after it matches exactly.
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.17f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.48f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.1f);

		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 10.18f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", -16.22f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.5f);

		// From this lunge on, "bg" rocks as well: to -10 degrees over 0.2 s, to +10 after 0.3 s
		// and back to 0 after another 0.1 s. The result is a short shake timed with the inward
		// move.
		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", -10.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -1.52f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.32f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


		yield return new WaitForSeconds (0.3f);

		// The +10 swing is issued 0.3 s after the -10 one, so the earlier 0.2 s rotation has
		// finished.
		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", 10.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.1f);

		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", 0.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.17f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.48f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.1f);

		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 10.18f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", -16.22f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


		yield return new WaitForSeconds (0.5f);

		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", -10.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -1.52f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.32f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", 10.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", 0.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.17f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.48f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.1f);

		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 10.18f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", -16.22f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


		yield return new WaitForSeconds (0.5f);

		// From here the "ps" sound and the Spiral bursts join the lunges. They fire at the start
		// of this lunge, 0.3 s later with the bg swing, and once more before the final crossing.
		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem> ().Play ();

		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", -10.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowsindian"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("cowspaki"), iTween.Hash ("z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -1.52f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.32f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem> ().Play ();

		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", 10.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.1f);

		iTween.RotateTo (GameObject.Find ("bg"), iTween.Hash ("z", 0.0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -2.17f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 1.48f, "y", -1.090118f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.1f);


		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem> ().Play ();

		// Final crossing to x 1.65 and -2.19, then a flip 0.5 s later, matching the move time.
		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", 1.65f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", -2.19f, "y", -1.090118f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("cowsindian").GetComponent<SpriteRenderer>().flipX = true;
		GameObject.Find ("cowspaki").GetComponent<SpriteRenderer>().flipX = true;

		yield return new WaitForSeconds (0.3f);

		// The exit: over 2.5 s the sprites walk to x -10 and 10 with "cows" playing. The wait
		// equals the move time, so the sound stops exactly as the move ends.
		GameObject.Find ("cows").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("cowsindian"), iTween.Hash ("x", -10f, "y", -1.090118f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cowspaki"), iTween.Hash ("x", 10f, "y", -1.090118f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.5f);

		GameObject.Find ("cows").GetComponent<AudioSource> ().Stop ();

		// The sprites are unflipped, and "cowvoice", playing since the walk-in, is stopped after
		// the exit move.
		GameObject.Find ("cowsindian").GetComponent<SpriteRenderer>().flipX = false;
		GameObject.Find ("cowspaki").GetComponent<SpriteRenderer>().flipX = false;

		GameObject.Find ("cowvoice").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1.5f);


		// "Controls" slides to local (0, 0) over 2.5 s. The 2.7 s wait lets it settle before the
		// ready glow and button are enabled, the last step of the intro.
		iTween.MoveTo (GameObject.Find ("Controls"), iTween.Hash ("x", 0.0f, "y", 0.0f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (2.7f);

		readGlow.SetActive (true);
		// Enabling a named object's tk2dButton component is how every step in this class opens the
		// next input. The matching disable comes at the start of the next step's coroutine.
		GameObject.Find ("ready").GetComponent<tk2dButton> ().enabled = true;



	}



	/// <summary>
	/// Ready step, run as a coroutine and with no counter. After 0.1 s it plays "chs", "clicks" and
	/// the Spiral bursts, and after 0.2 s it closes the ready glow and button. About 0.9 s in, it
	/// stops "chs" and opens the left button with its glow.
	/// </summary>
	IEnumerator Ready_Btn ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		yield return new WaitForSeconds (0.1f);

		readGlow.SetActive (false);
		GameObject.Find ("ready").GetComponent<tk2dButton> ().enabled = false;



		yield return new WaitForSeconds (0.7f);

		// "chs" runs for 0.8 s here, from 0.1 s to 0.9 s.
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();

		leftGlow.SetActive (true);
		// This is the first of two times the left button is opened; Left_Btn tells them apart by
		// its counter.
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Last input of the chain, opened by charhi_Btn_1. It plays the click sound and Spiral bursts
	/// at once and starts holdd_1 when the counter reaches 1. Any later press only replays the
	/// feedback.
	/// </summary>
	public  void  Hold_Btn ()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		// The coroutine starts only when the count equals 1 after the increment. Further taps
		// before the button is closed push the count past 1, and a second holdd_1 is not started.
		hold++;
		if (hold == 1)
			StartCoroutine (holdd_1());
	}


	/// <summary>
	/// The left button is opened twice in the chain, first by Ready_Btn and later by up_1. Count 1
	/// runs left_1, which turns the hands to ±24 degrees. Count 2 runs left_2, which turns them to
	/// ±50 and opens "threads (7)".
	/// </summary>
	public void Left_Btn ()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		// A count of 3 or more matches neither test below, so presses after the second left step
		// start nothing.
		left++;
		if (left == 1)
			StartCoroutine (left_1());
		if (left == 2)
			StartCoroutine (left_2());
	}

	/// <summary>
	/// Opened by left_1. Count 1 runs right_1, which returns both hands to 0 degrees and opens the
	/// down button.
	/// </summary>
	public void Right_Btn ()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		right++;
		if (right == 1)
			StartCoroutine (right_1());
	}

	/// <summary>
	/// Opened by down_1. Count 1 runs up_1, which restores both kites to scale 1 and reopens the
	/// left button for its second use.
	/// </summary>
	public void Up_Btn ()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		up++;
		if (up == 1)
			StartCoroutine (up_1());
	}

	/// <summary>
	/// Opened by right_1. Count 1 runs down_1.
	/// </summary>
	public void Down_Btn ()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		down++;
		if (down == 1)
			StartCoroutine (down_1());
	}

	/// <summary>
	/// Handler for the "threads (7)" input, opened by left_2, which enables both its tk2dButton and
	/// its BoxCollider. Count 1 runs charhi_Btn_1.
	/// </summary>
	public void Charhi_Btn ()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		charhi++;
		if (charhi == 1)
			StartCoroutine (charhi_Btn_1());
	}



	/// <summary>
	/// First left step. It waits 0.1 s, closes the left button and glow, waits 0.1 s more, then
	/// over 1.5 s rotates "hand" to z 24 and "hand 1" to z -24 with the "chs" and "kites" sounds.
	/// The 1.5 s wait matches the tween, after which the sounds stop and the right button opens.
	/// </summary>
	private IEnumerator left_1 ()
	{
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = false;

		leftGlow.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
		// Opposite signs turn the two hands symmetrically. "islocal" makes each angle relative to
		// that hand's parent.
		iTween.RotateTo (GameObject.Find ("hand"), iTween.Hash ("z", 24.0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("hand 1"), iTween.Hash ("z", -24.0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();


		// Opened 1.7 s after the coroutine starts: 0.1 + 0.1 + 1.5 s.
		GameObject.Find ("right").GetComponent<tk2dButton> ().enabled = true;
		rightGlow.SetActive (true);



	}

	/// <summary>
	/// Same 0.1 s, 0.1 s and 1.5 s timing as left_1. It rotates both hands back to z 0, which
	/// undoes the ±24 degrees from left_1, then opens the down button with its glow.
	/// </summary>
	private IEnumerator right_1 ()
	{
		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("right").GetComponent<tk2dButton> ().enabled = false;

		rightGlow.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("hand"), iTween.Hash ("z", 0.0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("hand 1"), iTween.Hash ("z", 0.0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();

		// The down button and its glow open 1.7 s after this coroutine starts.
		GameObject.Find ("down").GetComponent<tk2dButton> ().enabled = true;
		downGlow.SetActive (true);


	}

	/// <summary>
	/// Moves and shrinks both kites and their long threads to 0.8305996 scale over 1.1 s. The next
	/// button is enabled once this tween has ended.
	/// </summary>
	private IEnumerator down_1 ()
	{
		// Closes the down input first. The "chs" and "kites" sounds then run exactly as long as
		// the 1.1 s tweens below.
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find ("down").GetComponent<tk2dButton> ().enabled = false;

		downGlow.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
		// Each side's kite group and long-thread group get separate tweens of equal length. On the
		// Indian side their targets sit 0.12 apart in x and 0.06 in y, and the shared 1.1 s linear
		// timing moves both toward those targets in step.
		iTween.MoveTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", -1.99f, "y", 1.71f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", -1.87f, "y", 1.77f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.ScaleTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		// The Pakistan side ends higher than the Indian one: its kite at y 2.46 and its thread at
		// 2.29, against the Indian kite's 1.71.
		iTween.MoveTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 2.14f, "y", 2.46f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 1.74f, "y", 2.29f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));




		yield return new WaitForSeconds (1.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();
		// The up input opens 1.3 s after the tap's coroutine starts: 0.1 + 0.1 + 1.1 s.
		GameObject.Find ("up").GetComponent<tk2dButton> ().enabled = true;
		upGlow.SetActive (true);
	}

	/// <summary>
	/// Reverse of down_1. Kites and long threads go back to scale 1 at slightly different positions
	/// (Indian kite at x -2.41, y 2.16), with the same 1.3 s timing. The left button then reopens,
	/// and Left_Btn reads the next press as count 2.
	/// </summary>
	private IEnumerator up_1 ()
	{
		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("up").GetComponent<tk2dButton> ().enabled = false;

		upGlow.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", -2.41f, "y", 2.16f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", -2.29f, "y", 2.23f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 2.59f, "y", 2.5f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 2.09f, "y", 2.5f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();
		leftGlow.SetActive (true);
		// Reopening left here gives the second left press, which Left_Btn routes to left_2.
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Second left step, with the same timing as left_1 but the hands turning further, to z 50 and
	/// -50. It then opens "threads (7)" by enabling both its tk2dButton and its BoxCollider, lights
	/// glowCharhi and plays the "hit" particle system.
	/// </summary>
	private IEnumerator left_2 ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = false;

		leftGlow.SetActive (false);

		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("hand"), iTween.Hash ("z", 50.0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("hand 1"), iTween.Hash ("z", -50.0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("threads (7)").GetComponent<tk2dButton> ().enabled = true;
		// The collider is switched together with the button here and again in charhi_Btn_1. While
		// it is disabled, the object takes no part in physics or raycast hits.
		GameObject.Find ("threads (7)").GetComponent<BoxCollider> ().enabled = true;
		glowCharhi.SetActive (true);
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Launch step. After closing "threads (7)", it starts both hands swinging and moves both kites
	/// up while shrinking them: Indian to 0.4879715, Pakistan to 0.4078663. Meanwhile the long
	/// threads grow past scale 1.5 and the Pakistan thread tilts to -5.95 degrees, all over 1.1 s.
	/// Hold opens afterwards.
	/// </summary>
	private IEnumerator charhi_Btn_1 ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("threads (7)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("threads (7)").GetComponent<BoxCollider> ().enabled = false;


		glowCharhi.SetActive (false);
		// The sounds start 0.2 s after the tap's coroutine begins, the same delay used by every
		// step.
		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();

		// RotateTo with looptype pingPong goes to ±60 degrees in 0.5 s and back, repeating until
		// stopped. The loops on "hand" and "hand 1" outlive this coroutine, and holdd_1 stops one
		// of them depending on win.
		iTween.RotateTo (GameObject.Find ("hand"), iTween.Hash ("z", 60.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", -0.94f, "y", 5.01f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", -4.26f, "y", 2.48f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", 0.4879715f, "y", 0.4879715f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// The long threads grow (about 1.57 Indian, 1.67 Pakistan) while the kites shrink; holdd_1
		// later brings one thread back to 1 and shrinks the other.
		iTween.ScaleTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", 1.57034f, "y", 1.570341f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("hand 1"), iTween.Hash ("z", -60.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 0.75f, "y", 6.32f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 3.6448f, "y", 2.9333f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 0.4078663f, "y", 0.4078663f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 1.672281f, "y", 1.672281f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// This -5.95 degree tilt is reset to 0 in the win 1 branch of holdd_1. The win 2 branch
		// tweens to the same -5.95 again.
		iTween.RotateTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("z", -5.95f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));



		yield return new WaitForSeconds (1.1f);
		GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();
		// Hold and holdGlow open 1.3 s after this coroutine starts.
		GameObject.Find ("Hold").GetComponent<tk2dButton> ().enabled = true;

		holdGlow.SetActive (true);
	}

	/// <summary>
	/// Outcome sequence picked by GameManager.Instance.win. win 2 brings the Indian kite back to
	/// scale 1 and lifts the Pakistan kite and thread to y about 9.4, then shows "Indiacallout"
	/// with "indiawins". win 1 swaps the sides and shows "Pakistancallout" with "pakistanwins".
	/// Each branch loads "lastsceneindia" 12.3 s after the tap. Any other win value plays only the
	/// opening feedback and leaves Hold enabled.
	/// </summary>
	IEnumerator holdd_1 ()
	
	{
		// The click sound and Spiral bursts play here for every outcome. Each branch plays them
		// again at its start, so in both endings they fire twice in a row.
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

		// Two separate ifs rather than else-if. win is not changed inside either branch, so at
		// most one branch runs.
		if(GameManager.Instance.win == 2)
		{
			GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();
			// Same 0.1 s plus 0.1 s lead-in as the other steps before Hold and its glow are
			// closed.
			yield return new WaitForSeconds (0.1f);

			GameObject.Find ("Hold").GetComponent<tk2dButton> ().enabled = false;

			holdGlow.SetActive (false);
			yield return new WaitForSeconds (0.1f);

			GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
			// A new pingPong on "hand" (to z 1.46 and back every 1.1 s) is issued while the ±60
			// loop from charhi_Btn_1 has not been stopped. The Indian kite and thread return to
			// scale 1 in the same 1.1 s.
			iTween.RotateTo (GameObject.Find ("hand"), iTween.Hash ("z", 1.46f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.pingPong));

			iTween.MoveTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", -2.46f, "y", 2.31f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", -2.280402f, "y", 2.420067f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1.1f);





			// iTween.Stop ends every tween on "hand 1", including its pingPong loop from
			// charhi_Btn_1. After a 0.1 s pause, a single non-looping RotateTo takes that hand to
			// -54 degrees.
			iTween.Stop (GameObject.Find ("hand 1"));

			yield return new WaitForSeconds (0.1f);
			iTween.RotateTo (GameObject.Find ("hand 1"), iTween.Hash ("z", -54f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			// The Pakistan kite is sent to (0.75, 6.32), where charhi_Btn_1 already left it. Its
			// thread shrinks from about 1.67 to 0.3 scale and moves to (0.16, 6.41), next to the
			// kite.
			iTween.MoveTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 0.75f, "y", 6.32f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

			iTween.MoveTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 0.16f, "y", 6.41f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 0.4078663f, "y", 0.4078663f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 0.3f, "y", 0.3f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("z", -5.95f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.1f);


			// The second 1.1 s move lifts kite and thread by about 3 units in y (6.32 to 9.36 and
			// 6.41 to 9.45). The same 0.59 x and 0.09 y gap between them is kept.
			iTween.MoveTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 3.43f, "y", 9.36f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			iTween.MoveTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 2.84f, "y", 9.45f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));


			yield return new WaitForSeconds (1.1f);
			
			// The sounds stop when the lift ends. "ps" and the Spiral bursts then mark the result.
			GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();

			GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

			// The callout slides to local y 1 over 2.7 s, and "indiawins" starts 1 s into that
			// move. With the 1.7 s wait the total is exactly 2.7 s before the callout is sent back
			// to y 4.5. Only y is passed, so the other axes keep their current values.
			iTween.MoveTo (GameObject.Find ("Indiacallout"), iTween.Hash ("y", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1f);



			GameObject.Find ("indiawins").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1.7f);
			iTween.MoveTo (GameObject.Find ("Indiacallout"), iTween.Hash ("y", 4.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
			// The 6 s pause covers the 2.7 s return slide and 3.3 s more before the scene change.
			yield return new WaitForSeconds (6f);

			Application.LoadLevel ("lastsceneindia");


		}

		// Same shape as the win 2 branch with the sides swapped. "hand 1" gets the new pingPong
		// (to z 0) and the Pakistan kite returns to scale 1; then "hand" is stopped and the Indian
		// kite and thread are lifted.
		if(GameManager.Instance.win == 1)
		{
			GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds (0.1f);

			GameObject.Find ("Hold").GetComponent<tk2dButton> ().enabled = false;

			holdGlow.SetActive (false);
			yield return new WaitForSeconds (0.1f);

			GameObject.Find ("chs").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("kites").GetComponent<AudioSource> ().Play ();
			
			iTween.RotateTo (GameObject.Find ("hand 1"), iTween.Hash ("z", 0f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.pingPong));

			iTween.MoveTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 2.59f, "y", 2.58f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			iTween.MoveTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 2.03f, "y", 2.72f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("PakistanKites"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

			// Undoes the -5.95 degree tilt given to the Pakistan thread in charhi_Btn_1.
			iTween.RotateTo (GameObject.Find ("PakistaniLongThreads"), iTween.Hash ("z", 0f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			yield return new WaitForSeconds (1.1f);
			
			// Stops the ±60 loop on "hand" before its single 1.1 s turn to 60 degrees.
			iTween.Stop (GameObject.Find ("hand"));
			
			yield return new WaitForSeconds (0.1f);
			
			iTween.RotateTo (GameObject.Find ("hand"), iTween.Hash ("z", 60f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", -0.94f, "y", 5.01f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			// The Indian thread shrinks to about 0.35 scale at x -0.58, 0.36 from the kite's x of
			// -0.94. The next move keeps that 0.36 gap (-3.6 and -3.24).
			iTween.MoveTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", -0.58f, "y", 5.02f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", 0.4879715f, "y", 0.4879715f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", 0.3545126f, "y", 0.3545129f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.1f);
			iTween.MoveTo (GameObject.Find ("IndianKites"), iTween.Hash ("x", -3.6f, "y", 9.53f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			iTween.MoveTo (GameObject.Find ("Indianlongthreads"), iTween.Hash ("x", -3.24f, "y", 9.54f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			
			yield return new WaitForSeconds (1.1f);
			
			GameObject.Find ("chs").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("kites").GetComponent<AudioSource> ().Stop ();

			GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("Spiral").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (1)").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Spiral (2)").GetComponent<ParticleSystem>().Play();

			// Same 2.7 s slide, 1 s audio cue, 1.7 s wait and 6 s pause as the win 2 branch, with
			// "Pakistancallout" and "pakistanwins".
			iTween.MoveTo (GameObject.Find ("Pakistancallout"), iTween.Hash ("y", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1f);
			GameObject.Find ("pakistanwins").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1.7f);
			iTween.MoveTo (GameObject.Find ("Pakistancallout"), iTween.Hash ("y", 4.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (6f);
			// Both outcomes load the same scene, "lastsceneindia". The branch only changes which
			// kite rises and which callout and audio play first.
			Application.LoadLevel ("lastsceneindia");

		}
	}





	/// <summary>
	/// Stores 16 in the static LoadingScene.SceneNumber and then loads "LoadingScene". The
	/// assignment comes first, so the static already holds 16 when the load call is made; statics
	/// are kept across scene loads.
	/// </summary>
	public void next_Btn ()
	{
		LoadingScene.SceneNumber = 16;
		// LoadScene in its default single mode replaces the current scene, which ends this object
		// along with any coroutine it is still running.
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
}
