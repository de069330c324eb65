/*
 * Runs a drag-and-trace step for the object named "chock". Once dropped on "collider_seasor" it
 * snaps into place. It must then touch white circle triggers in a fixed order over three stages,
 * and each circle reached reveals a run of "dash (n)" renderers. Each stage ends by moving the
 * chock to a fixed point, storing that point in GameManager.Instance.is_old_position and showing
 * the next indicator. Mouse press and release hide and reshow the active indicator and start and
 * stop a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class Chock_trigger_3 : MonoBehaviour
{
	public Color32 green;
	public Color32 white;
	public Color32 green_1;

	/// <summary>
	/// Any touch of White_circle_1 sets hit_1, and nothing here clears it; hit_2 to hit_4 track
	/// progress within the current stage and are cleared when it ends.
	/// </summary>
	bool hit_1 = false;
	bool hit_2 = false;
	bool hit_3 = false;
	bool hit_4 = false;

	/// <summary>
	/// Stage flags, at most one of them 1 at a time: hit_6 starts at 1 for circles 1 to 4, hit_5
	/// covers circles 5 to 7, and hit_7 covers the return to circle 1.
	/// </summary>
	int hit_5 = 0;
	int hit_6 = 1;
	/// <summary>
	/// Set once the chock snaps onto collider_seasor; OnMouseUp uses it to choose indicator_111
	/// over indicator_5 in the first stage.
	/// </summary>
	bool placed;
	int hit_7 = 0;
	int hit_8 = 0;



	/// <summary>
	/// A coroutine, so branches can wait before showing the next indicator. Each check is a
	/// separate if, so White_circle_1 can pass two of them in one call.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{

		if (other.gameObject.name == "collider_seasor")
		{
			Welmedex_Garririo.play_sound ("drag");
			Welmedex_Garririo.disable_Rnderer ("indicator_5");

			Welmedex_Garririo.disable_boxcollider ("collider_seasor");
			placed = true;
			Welmedex_Garririo.DestroyDrag (gameObject);
			Welmedex_Garririo.Set_Position ("chock", 0.11f, 1.051f, 0);
			yield return new WaitForSeconds (0.2f);
			Welmedex_Garririo.change_Parent ("chock", "Game_Manager_OBJ");
			Welmedex_Garririo.HorizontalItween_bounce ("chock_button", 7);
			Welmedex_Garririo.enable_animator ("indicator_111");
			Welmedex_Garririo.enable_Rnderer ("indicator_111");


			GameManager.Instance.is_old_position = new UnityEngine.Vector3 (0.11f, 1.051f, 0f);
			Welmedex_Garririo.AddDrag ("chock");

		}

		if (other.gameObject.name == "White_circle_1")

		{
			hit_1 = true;	
		}

		if (other.gameObject.name == "White_circle_2" && hit_1 && hit_6 == 1) 
		{
			hit_2 = true;	

			// The bounds are inclusive, so this reveals dash (0) to dash (5).
			for (int i = 0; i <= 5; i++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + i + ")");
			}
		}

		if (other.gameObject.name == "White_circle_3" && hit_1 && hit_2 && hit_6 == 1) 
		{
			hit_3 = true;	

			for (int j = 5; j <= 12; j++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + j + ")");
			}
		}
		if (other.gameObject.name == "White_circle_4" && hit_1 && hit_2 && hit_3 && hit_6 == 1) {
			hit_4 = true;	
			Welmedex_Garririo.disable_Rnderer ("indicator_111");

			for (int k = 13; k <= 20; k++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + k + ")");
			}
			Welmedex_Garririo.DestroyDrag (gameObject);
			Welmedex_Garririo.Set_Position ("chock", -1.89f, -1.88f, 0);
			Welmedex_Garririo.disable_animator ("indicator_111");
			Welmedex_Garririo.disable_Rnderer ("indicator_111");

			// The stage flags below change only after this wait, so triggers during it still see
			// the first stage.
			yield return new WaitForSeconds (0.5f);
			Welmedex_Garririo.enable_animator ("indicator_222");
			Welmedex_Garririo.enable_Rnderer ("indicator_222");

			 GameManager.Instance.is_old_position = new UnityEngine.Vector3 (-1.89f, -1.88f, 0f);
			Welmedex_Garririo.AddDrag ("chock");
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
			// hit_6 = 0 and hit_5 = 1 open the second stage, whose circles require hit_5.
			hit_6 = 0;

            hit_5 = 1;
			Welmedex_Garririo.disable_animator ("indicator_111");
			Welmedex_Garririo.disable_Rnderer ("indicator_111");
		}

		if (other.gameObject.name == "White_circle_5" && hit_1 && hit_5 == 1) 
		{
			hit_2 = true;
			for (int l = 21; l <= 25; l++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + l + ")");
			}
		}

		if (other.gameObject.name == "White_circle_6" && hit_1 && hit_2 && hit_5 == 1) 
		{
			hit_3 = true;
			for (int m = 26; m <= 28; m++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + m + ")");
			}
		}

		if (other.gameObject.name == "White_circle_7" && hit_1 && hit_2 && hit_3 && hit_5 == 1) 
		{
			hit_4 = true;
			Welmedex_Garririo.disable_Rnderer ("indicator_111");

			for (int n = 28; n <= 40; n++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + n + ")");
			}

			Welmedex_Garririo.DestroyDrag (gameObject);

			Welmedex_Garririo.Set_Position ("chock", 2.16f, 0.46f, 0);
			Welmedex_Garririo.disable_Rnderer ("indicator_222");
			Welmedex_Garririo.disable_animator ("indicator_222");

			yield return new WaitForSeconds (0.5f);
			Welmedex_Garririo.enable_animator ("indicator_333");
			Welmedex_Garririo.enable_Rnderer ("indicator_333");

			GameManager.Instance.is_old_position = new UnityEngine.Vector3 (2.16f, 0.46f, 0f);
			Welmedex_Garririo.AddDrag ("chock");

			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
			hit_5 = 0;
			// hit_7 = 1 opens the final stage, in which White_circle_1 finishes the trace.
			hit_7 = 1;
			Welmedex_Garririo.disable_Rnderer ("indicator_222");
			Welmedex_Garririo.disable_animator ("indicator_222");
		}

		if (other.gameObject.name == "White_circle_1" && hit_1 && hit_7 == 1) {
			
			hit_2 = true;
			for (int o = 41; o <= 50; o++) {
				Welmedex_Garririo.enable_Rnderer ("dash (" + o + ")");
			}
			Welmedex_Garririo.DestroyDrag (gameObject);
			Welmedex_Garririo.Set_Position ("chock", 0.11f, 1.051f, 0);
			Welmedex_Garririo.disable_Rnderer ("indicator_333");
			Welmedex_Garririo.disable_animator ("indicator_333");

			yield return new WaitForSeconds (0.5f);
			Welmedex_Garririo.VerticalItween_bounce ("chock", 7);
			Welmedex_Garririo.HorizontalItween_bounce ("seasor_button", 3.86f);
			Welmedex_Garririo.play_sound ("drag");
			Welmedex_Garririo.disable_Rnderer ("indicator_333");
			Welmedex_Garririo.Set_Position ("indicator_111", -0.32f, 0.83f, 0);

			GameManager.Instance.is_old_position = new UnityEngine.Vector3(0.11f, 1.051f, 0f);

			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
			// hit_5 and hit_6 are already 0, so once hit_7 is cleared no stage flag is set and no
			// circle branch but the hit_1 one can fire.
			hit_7 = 0;
			hit_8 = 0;


			yield return new WaitForSeconds (0.5f);

			Welmedex_Garririo.disable_Rnderer ("indicator_333");

            Welmedex_Garririo.enable_Rnderer("indicator_5");
        }

    }


	/// <summary>
	/// Acts only on an object named chock, hiding the active stage's indicator while it is held.
	/// </summary>
	void OnMouseDown()
	{
		if (transform.name == "chock") {
			Welmedex_Garririo.play_sound ("chock_sound");
		}


		if (transform.name == "chock" && hit_6 == 1) {
			Welmedex_Garririo.disable_Rnderer ("indicator_5");
			Welmedex_Garririo.disable_Rnderer ("indicator_111");

		}

		if (transform.name == "chock" && hit_5 == 1) {
			Welmedex_Garririo.disable_Rnderer ("indicator_222");
		}

		if (transform.name == "chock" && hit_7 == 1) {
			Welmedex_Garririo.disable_Rnderer ("indicator_333");
		}
		if (transform.name == "chock" && hit_8 == 1) {
			Welmedex_Garririo.disable_Rnderer ("indicator_4");
		}

	}

	void OnMouseUp(){
		if (transform.name == "chock") {
			Welmedex_Garririo.stop_sound ("chock_sound");
		}

		if (transform.name == "chock" && hit_6 == 1) {
			// In the first stage this shows indicator_5 before the snap and indicator_111 after
			// it.
			Welmedex_Garririo.enable_Rnderer (placed ? "indicator_111" : "indicator_5");
		}

		if (transform.name == "chock" && hit_5 == 1) {
			Welmedex_Garririo.enable_Rnderer ("indicator_222");
		}

		if (transform.name == "chock" && hit_7 == 1) {
			Welmedex_Garririo.enable_Rnderer ("indicator_333");
		}

		if (transform.name == "chock" && hit_8 == 1) {
			Welmedex_Garririo.enable_Rnderer ("indicator_4");
		}
	}
}
