/*
 * Plays a scripted tape-measure sequence each time the object named inch_tap enters this trigger.
 * The tape snaps into place, bg zooms in, a branch chosen by counter runs, and bg zooms back out.
 * Pass 1 ends by showing indicator_1 and giving inch_tap its drag back. Pass 2 runs only the
 * shared steps, and pass 3 or later ends with nextItween.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using solberel_namespace;

public class inch_tap_trigger : MonoBehaviour {

	/// <summary>
	/// Starts at 1 and is raised only at the end of a full pass, so a second entry during a running
	/// pass sees the same value.
	/// </summary>
	int counter = 1;	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// Writes counter to the console every frame.
		print (counter);
	}


	IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "inch_tap")
		{
			SolbeRel.disable_Rnderer("indicator_1");
			SolbeRel.disable_animator("inch_tap");
			// Drag is removed first so the tape cannot be moved while it is being tweened.
			SolbeRel.DestroyDrag (other.gameObject);
			SolbeRel.ItweenXY ("inch_tap", 1.307f, -0.238f , 0.5f);
			yield return new WaitForSeconds (0.5f);


			SolbeRel.ItweenSizeIncrease_xy ("bg", 1.809815f, 5f/5);
			SolbeRel.ItweenXY ("bg", -3.88f, 0f , 1f);
			yield return new WaitForSeconds (.6f);

			if(counter == 1){
			SolbeRel.play_sound ("drag");
			SolbeRel.ItweenXY ("inch_tap", 1.307f, -0.40f , 0.6f);
			yield return new WaitForSeconds (0.6f);
			SolbeRel.ItweenSizeIncrease_x ("linch_tap_length", 1.5f, 0.6f);
			SolbeRel.rotation("inch_tap",-20.84f , .6f);
			SolbeRel.play_sound ("inch_tap_sound");
			}


			// The checks use >= 3, so pass 4 and later repeat the third-pass steps.
			if(counter >= 3)
			{
				SolbeRel.play_sound ("drag");
				SolbeRel.ItweenXY ("inch_tap", 1.12f, 1.11f , 0.6f);
				yield return new WaitForSeconds (0.6f);
				SolbeRel.ItweenSizeIncrease_x ("linch_tap_length", 2f, 0.6f);
				SolbeRel.rotation("inch_tap",70.3f , .6f);
				SolbeRel.play_sound ("inch_tap_sound");

			}


				yield return new WaitForSeconds (1.5f);
			if(counter == 1){
				SolbeRel.enable_animator ("text_1_anim");
				yield return new WaitForSeconds (.7f);
				SolbeRel.play_sound ("move_sound");

				SolbeRel.play_particle ("button_particle_1");
			}

			if(counter >= 3){
				SolbeRel.enable_animator ("text_1_anim_2");
				yield return new WaitForSeconds (.7f);
				SolbeRel.play_sound ("move_sound");
	
				SolbeRel.play_particle ("button_particle_2");
			}



				yield return new WaitForSeconds (3f);
			SolbeRel.ItweenXY ("inch_tap", 0.625f,-0.42f , 0.6f);
			if(counter == 1)
			{
				SolbeRel.VerticalItween_bounce ("text_1" , 7f);
				SolbeRel.VerticalItween_bounce ("text_1 (1)" , 7f);
			}

			if(counter >= 3)
			{
				SolbeRel.disable_animator ("text_1_anim_2");
				SolbeRel.VerticalItween_bounce ("text_2" , 7f);
				SolbeRel.VerticalItween_bounce ("text_2 (1)" , 7f);
			}
				yield return new WaitForSeconds (1f);
			SolbeRel.ItweenSizeIncrease_xy ("bg", 1f, 1f);
			SolbeRel.ItweenXY ("bg", 0, 0f , 1f);
				yield return new WaitForSeconds (1f);
			if (counter == 1)
			{
				SolbeRel.enable_Rnderer ("indicator_1");
				SolbeRel.AddDrag ("inch_tap");
			}
			if(counter >= 3)
			{
				SolbeRel.nextItween (4f);
				SolbeRel.play_sound ("move_sound");

			}

			counter ++;
		}

	
	}
}
