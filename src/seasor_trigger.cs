/*
 * Runs a three-stage tracing exercise for a draggable object named "seasor". When it touches named
 * circles in order, those circles, their dash segments and their number labels turn green, and the
 * last circle of each stage arms the next stage. The integer fields act as stage gates: hit_6 is 1
 * in stage one, hit_5 in stage two and hit_7 in stage three. hit_1 to hit_4 record progress inside
 * a stage. OnTriggerEnter pauses between steps, and the mouse handlers hide the active stage's
 * indicator while dragging. Finishing stage three starts ParticlesWorkingCo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using solberel_namespace;
using SharedClass1;
public class seasor_trigger : MonoBehaviour
{
	
	public  Color32 green;
	public  Color32 white;
	
	/// <summary>
	/// Progress flags within a stage. Each later circle requires the earlier flags, so a circle
	/// touched out of order does nothing.
	/// </summary>
	bool hit_1;
	bool hit_2;
	bool hit_3;
	bool hit_4;
	int  hit_5;
	/// <summary>
	/// Stage-one gate; it starts at 1, so stage one is active from the first frame.
	/// </summary>
	int hit_6=1;
	/// <summary>
	/// Set once the object has been snapped onto collider_seasor. OnMouseUp uses it to choose
	/// indicator_111 over indicator_5.
	/// </summary>
	bool placed;
	int hit_7;
	int hit_8;

	
	

	/// <summary>
	/// Unity runs this as a coroutine, so each yield delays only the rest of this call, and a new
	/// contact can start another run while one is waiting.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
		// Placement: snaps the object to a fixed pose, swaps layers and reparents it. Drag is
		// removed first and added back last, and is_old_position is set to the same coordinates as
		// the snap.
		if(other.gameObject.name=="collider_seasor")
		{
			
			SolbeRel.change_Layer("asf",18);
			SolbeRel.change_Layer("assd",20);
			SolbeRel.play_sound("drag");
			
			SolbeRel.disable_Rnderer("indicator_5");
			SolbeRel.disable_boxcollider("collider_seasor");
			placed=true;
			SolbeRel.DestroyDrag(this.gameObject);
			
			SolbeRel.Set_Position("seasor",0.11f,1.051f,0f);
			SolbeRel.rotation("seasor",96.5f,0.5f);
			yield return new WaitForSeconds(0.2f);
				SolbeRel.disable_Rnderer("indicator_5");
			SolbeRel.change_Parent("seasor","Game_Manager_OBJ");
			SolbeRel.HorizontalItween_bounce("seasor_button",7f);
			
				SolbeRel.enable_Rnderer("indicator_111");
			SolbeRel.enable_animator("indicator_111");
			GameManager.Instance.is_old_position=new Vector3(0.11f,1.051f,0f);
			
			SolbeRel.AddDrag("seasor");
		
		}
		
		// The !hit_1 check makes only the first contact count. In stage three hit_1 is already
		// true, so this block is skipped there.
		if(other.gameObject.name=="White_circle_1" && !hit_1)
		{
			
			
			
			SolbeRel.enable_animator("indicator_111");
			hit_1=true;
			SolbeRel.change_color("White_circle_1",green);
			GameObject.Find("one").GetComponent<Text>().color=green;
			SolbeRel.rotation("seasor",96.5f,0.5f);
		}
		// Dash ranges are 0–5 for circle 2, 6–12 for circle 3 and 13–20 for circle 4, so the whole
		// first path is dashes 0–20.
		if(other.gameObject.name=="White_circle_2" && hit_1 && hit_6==1)
		{
			
			hit_2=true;
			for(int j=0;j<=5;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
			}
			SolbeRel.change_color("White_circle_2",green);
			GameObject.Find("two").GetComponent<Text>().color=green;
			SolbeRel.rotation("seasor",171f,0.5f);
		}
		if(other.gameObject.name=="White_circle_3" && hit_1 && hit_2 && hit_6==1)
		{
			
			hit_3=true;
			for(int j=6;j<=12;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
			}
			SolbeRel.change_color("White_circle_3",green);
			
			
			GameObject.Find("three").GetComponent<Text>().color=green;
			
		}
		if(other.gameObject.name=="White_circle_4" && hit_1 && hit_2 && hit_3 && hit_6==1)
		{
			hit_4=true;
			// Drag is removed so the scripted moves below are not fought by the user. AddDrag
			// restores it after the one-second wait.
			UnityEngine.Object.Destroy(GameObject.Find("seasor").GetComponent<Drag>());
			
			yield return new WaitForSeconds(0.1f);
			SolbeRel.Set_Position("seasor",-6.33f,1.42f,0f);
			SolbeRel.rotation("seasor",247.6f,0.5f);
			SolbeRel.disable_Rnderer("indicator_111");	
			
			for(int j=13;j<=20;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
			}
			SolbeRel.change_color("White_circle_4",green);
			
			GameObject.Find("four").GetComponent<Text>().color=green;
			yield return new WaitForSeconds(0.1f);
			SolbeRel.disable_animator("indicator_111");
		SolbeRel.disable_Rnderer("indicator_111");
			SolbeRel.rotation("seasor",-95f,0.5f);
			
			
			
			
			SolbeRel.HorizontalItween("1",-10f,1f);
			yield return new WaitForSeconds(0.5f);
			
			
			// Clears the finished path and circles 2 and 3, but leaves circles 1 and 4 visible;
			// circle 4 is hidden at the end of stage two.
			for(int j=0;j<=20;j++)
			{
				SolbeRel.disable_Rnderer("dash ("+j+")");
			}
			SolbeRel.disable_Rnderer("White_circle_2");
			SolbeRel.disable_Rnderer("White_circle_3");
			GameObject.Find("two").GetComponent<Text>().enabled=false;
			GameObject.Find("three").GetComponent<Text>().enabled=false;
			SolbeRel.disable_animator("indicator_111");
			SolbeRel.disable_Rnderer("indicator_111");
			
			SolbeRel.enable_animator("indicator_222");
			SolbeRel.enable_Rnderer("indicator_222");
			
				// Switches to stage two. hit_6 = 0 disables the stage-one blocks and the
				// indicator_111 mouse handling, and hit_5 = 1 enables circles 5–7. hit_1 stays
				// true because stage two still checks it.
				hit_2=false;
			hit_3=false;
			hit_4=false;
			hit_6=0;	
			hit_5=1;
			
			yield return new WaitForSeconds(1f);
			SolbeRel.AddDrag("seasor");		
			
			
		}
			if(other.gameObject.name=="White_circle_5" && hit_1 && hit_5==1)
		{
			hit_2=true;
		for(int j=21;j<=25;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
			}
			SolbeRel.change_color("White_circle_5",green);
			
			
			GameObject.Find("five").GetComponent<Text>().color=green;
				SolbeRel.rotation("seasor",261f,0.5f);
		}
		if(other.gameObject.name=="White_circle_6" && hit_1 && hit_2 && hit_5==1)
		{
			hit_3=true;
			
			SolbeRel.rotation("seasor",-31f,0.5f);
			// The circle and label coloring repeats on every pass. Dash 25 is also colored by
			// circle 5.
			for(int j=25;j<=28;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
				SolbeRel.change_color("White_circle_6",green);
				GameObject.Find("six").GetComponent<Text>().color=green;
			}
		}
		if(other.gameObject.name=="White_circle_7" && hit_1 && hit_2 && hit_3 && hit_5==1)
		{
			UnityEngine.Object.Destroy(GameObject.Find("seasor").GetComponent<Drag>());
			yield return new WaitForSeconds(0.1f);
			SolbeRel.Set_Position("seasor",-1.51f,0.42f,0f);
			SolbeRel.rotation("seasor",77.8f,0.5f);
			
			for(int j=29;j<=40;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
			}
			SolbeRel.disable_Rnderer("indicator_222");
			GameObject.Find("four").GetComponent<Text>().enabled=false;
		GameObject.Find("five").GetComponent<Text>().enabled=false;
		GameObject.Find("six").GetComponent<Text>().enabled=false;
		// Hides dashes 19–40; 19 and 20 belong to the first path and were already hidden.
		for(int j=19;j<=40;j++)
		{
		SolbeRel.disable_Rnderer("dash ("+j+")");

		}
			
	SolbeRel.disable_Rnderer("White_circle_5");
	SolbeRel.disable_Rnderer("White_circle_6");
	SolbeRel.disable_Rnderer("White_circle_4");
			SolbeRel.disable_animator("indicator_222");
			SolbeRel.disable_Rnderer("indicator_222");
			
			
			
			
			SolbeRel.enable_animator("indicator_333");
			SolbeRel.enable_Rnderer("indicator_333");
			SolbeRel.VerticalItween("2",-5f,1f);
			


				
			hit_1=false;
			hit_2=false;
			hit_3=false;
			hit_4=false;
			hit_5=0;	
			hit_7=1;
			
			yield return new WaitForSeconds(1f);
			SolbeRel.AddDrag("seasor");	
			
			
		}
		if(other.gameObject.name=="White_circle_7" && hit_7==1)
		{
			hit_1=true;
		}
		
			// Final step of stage three: colors dashes 41–50, hides every remaining marker, slides
			// objects away, shows "next" and starts the particles.
			if(other.gameObject.name=="White_circle_1" && hit_7==1 && hit_1)
		{
			UnityEngine.Object.Destroy(GameObject.Find("seasor").GetComponent<Drag>());
			yield return new WaitForSeconds(0.5f);
			SolbeRel.Set_Position("seasor",0,0f,0f);
			
			for(int j=41;j<=50;j++)
			{
				SolbeRel.change_color("dash ("+j+")",green);
			}
			SolbeRel.disable_Rnderer("indicator_111");
			SolbeRel.disable_Rnderer("indicator_222");
	SolbeRel.disable_Rnderer("White_circle_7");
	SolbeRel.disable_Rnderer("White_circle_1");
			GameObject.Find("seven").GetComponent<Text>().enabled=false;
			GameObject.Find("one").GetComponent<Text>().enabled=false;
			SolbeRel.disable_Rnderer("indicator_333");
			SolbeRel.disable_animator("indicator_333");
			SolbeRel.DestroyDrag(this.gameObject);
			yield return new WaitForSeconds(0.5f);
			SolbeRel.VerticalItween("3",5f,1f);
			SolbeRel.disable_boxcollider("collider_seasor");
			yield return new WaitForSeconds(0.5f);
		SolbeRel.Set_Position("seasor",0,0f,0f);
		for(int j=40;j<=50;j++)
		{
		SolbeRel.disable_Rnderer("dash ("+j+")");
		}
		SolbeRel.disable_Rnderer("indicator_333");
	SolbeRel.HorizontalItween("seasor_button",11f,1f);
			SolbeRel.VerticalItween("1",5f,1f);	
			
			SolbeRel.VerticalItween("2",-5f,1f);
			SolbeRel.play_sound("move_sound");
			hit_2=false;
			hit_3=false;
			hit_4=false;
			hit_5=0;	
			hit_7=0;
			yield return new WaitForSeconds(0.5f);
			SolbeRel.disable_Rnderer("indicator_333");
			SolbeRel.HorizontalItween_bounce("next",3.86f);
			// The string must match the coroutine's method name.
			StartCoroutine("ParticlesWorkingCo");
			
	}
	
	}
	
	/// <summary>
	/// Plays the sound and three particle effects, waits two seconds, then replays the sound and
	/// starts CompltPartical.
	/// </summary>
	IEnumerator ParticlesWorkingCo()
    {
        SharedClass.AudioPlay("Particle_Sound_1 (2)");
        SharedClass.particles("GudP1", "GudP2", "GudP3");
        yield return new WaitForSeconds(2f);
        SharedClass.AudioPlay("Particle_Sound_1 (2)");
        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
       
    }
	/// <summary>
	/// The drag sound plays on any press. Then only the indicator of the active stage is hidden;
	/// with every gate at 0, nothing else happens.
	/// </summary>
	void OnMouseDown()
	{	
		if(this.gameObject.transform.name=="seasor")
				SolbeRel.play_sound("seasor_sound");
		if(this.gameObject.transform.name=="seasor" && hit_6==1)
			{
			SolbeRel.disable_Rnderer("indicator_111");
			SolbeRel.disable_Rnderer("indicator_5");
			}
		if(this.gameObject.transform.name=="seasor" && hit_5==1)
		{
			SolbeRel.disable_Rnderer("indicator_222");
			}
		if(this.gameObject.transform.name=="seasor" && hit_7==1)
		{
			SolbeRel.disable_Rnderer("indicator_333");
			}
		if(this.gameObject.transform.name=="seasor" && hit_8==1)
		{
			SolbeRel.disable_Rnderer("indicator_4");
			}
	}
	
		/// <summary>
		/// Mirrors OnMouseDown: it stops the sound and re-shows the active stage's indicator. In
		/// stage one this is indicator_5 before placement and indicator_111 after.
		/// </summary>
		void OnMouseUp()
		{
			
			
			
				if(this.gameObject.transform.name=="seasor")
				SolbeRel.stop_sound("seasor_sound");
			
			if(this.gameObject.transform.name=="seasor" && hit_6==1)
			{
			SolbeRel.enable_Rnderer(placed ? "indicator_111" : "indicator_5");
			
			}
		if(this.gameObject.transform.name=="seasor" && hit_5==1)
		{
			SolbeRel.enable_Rnderer("indicator_222");
			
			}
		if(this.gameObject.transform.name=="seasor" && hit_7==1)
		{
			SolbeRel.enable_Rnderer("indicator_333");
			
			}
			if(this.gameObject.transform.name=="seasor" && hit_8==1)
		{
			SolbeRel.enable_Rnderer("indicator_4");
			}
		
	}
}
