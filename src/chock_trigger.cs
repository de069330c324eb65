/*
 * Runs a three-stage tracing sequence for the object it sits on. Touching collider_seasor starts
 * it; after that, each trigger entry is checked against a stage selector and the flags of earlier
 * circles, which reveals numbered dash objects and moves the chock to the next start point. Stage
 * one (hit_6) needs White_circle_1 and then circles 2, 3 and 4, stage two (hit_5) needs circles 5,
 * 6 and 7, and stage three (hit_7) ends on White_circle_1. The mouse handlers hide the current
 * stage's indicator while the chock is pressed and show it again on release.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using solberel_namespace;
public class chock_trigger : MonoBehaviour
{
	
public Color32 green;
public Color32 white;
public Color32 green_1;

/// <summary>
/// Per-circle progress flags. hit_1 is set on any touch of White_circle_1 and is not cleared in
/// this class; hit_2 to hit_4 are cleared when a stage ends.
/// </summary>
private bool hit_1 ;
private bool hit_2 ;
private bool hit_3 ;
private bool hit_4 ;

/// <summary>
/// Stage selectors that hold 0 or 1: hit_6 starts at 1, so stage one is active first, and each
/// finished stage hands the 1 on to hit_5 and then to hit_7.
/// </summary>
private int hit_5 ;
private int hit_6 = 1;
/// <summary>
/// Set on collider_seasor contact; OnMouseUp shows indicator_1 only once this is true.
/// </summary>
private bool placed;
private int hit_7 ;
private int hit_8 ;




	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, so the waits pause only this
	/// handler. The blocks are not chained with else, so one entry into White_circle_1 sets hit_1
	/// and can then also pass the stage-three test.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other)
	{
		
		 if (other.gameObject.name == "collider_seasor") {
			
			SolbeRel.play_sound("drag");
			SolbeRel.disable_Rnderer("indicator_5");
			SolbeRel.disable_boxcollider("collider_seasor");
			placed = true;
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",0.11f,1.051f,0);
			yield return new WaitForSeconds(0.2f); //platform waiting
			SolbeRel.change_Parent("chock","Game_Manager_OBJ");		
			SolbeRel.HorizontalItween_bounce("chock_button",7);
			SolbeRel.enable_animator("indicator_1");
			SolbeRel.enable_Rnderer("indicator_1");
			// Kept equal to the coordinates just given to Set_Position for chock.
			GameManager.Instance.is_old_position=new Vector3(0.11f,1.051f,00);
			SolbeRel.AddDrag("chock");
			
		}
		
		if (other.gameObject.name == "White_circle_1") {
			hit_1 = true;
			
		}
		if (other.gameObject.name == "White_circle_2" && hit_1 && hit_6 == 1) {
			hit_2 = true;
			// Bounds are inclusive: i from 0 to 5 enables six dashes, dash (0) through dash (5).
			for(int i = 0 ;i<=5;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_3" && hit_1 && hit_2 && hit_6 == 1) {
			hit_3 = true;
			for(int i = 6 ;i<=16;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_4" && hit_1 && hit_2 && hit_3 &&  hit_6 == 1) {
			hit_4 = true;
			SolbeRel.disable_Rnderer("indicator_1");
			for(int i = 17 ;i<=18;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",-1.89f,-1.88f,0);
			SolbeRel.disable_animator("indicator_1");
			SolbeRel.disable_Rnderer("indicator_1");
			// The stage flags below change only after this wait, so for these 0.5 s stage one's
			// conditions still hold.
			yield return new WaitForSeconds(0.5f); //platform waiting
			SolbeRel.enable_animator("indicator_2");
			SolbeRel.enable_Rnderer("indicator_2");
			GameManager.Instance.is_old_position=new Vector3(-1.89f,-1.88f,00);
			SolbeRel.AddDrag("chock");
			// Clearing hit_2 to hit_4 makes stage two rebuild its chain from circle 5; hit_1 stays
			// true, so circle 1 need not be touched again.
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
		
			hit_6 = 0;
			hit_5 = 1;
			SolbeRel.disable_animator("indicator_1");
			SolbeRel.disable_Rnderer("indicator_1");
		}	
		
		if (other.gameObject.name == "White_circle_5" && hit_1 && hit_5 == 1) {
			hit_2 = true;
			for(int i = 18 ;i<=22;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_6" && hit_1 && hit_2 && hit_5 == 1) {
			hit_3 = true;
			for(int i = 23 ;i<=25;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_7" && hit_1 && hit_2 && hit_3 &&  hit_5 == 1) {
			hit_4 = true;
			SolbeRel.disable_Rnderer("indicator_1");
			for(int i = 26 ;i<=38;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",2.16f,0.46f,0);
			SolbeRel.disable_Rnderer("indicator_2");
			SolbeRel.disable_animator("indicator_2");
			yield return new WaitForSeconds(0.5f); //platform waiting
			SolbeRel.enable_animator("indicator_3");
			SolbeRel.enable_Rnderer("indicator_3");
			GameManager.Instance.is_old_position=new Vector3(2.16f,0.46f,00);
			SolbeRel.AddDrag("chock");
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
		
			hit_5 = 0;
			hit_7 = 1;
			SolbeRel.disable_Rnderer("indicator_2");
			SolbeRel.disable_animator("indicator_2");
		}	
		
				// Stage three needs only hit_1 and hit_7, so none of circles 2 to 7 is involved.
				if (other.gameObject.name == "White_circle_1" && hit_1 && hit_7 == 1) {
			hit_2 = true;
			for(int i = 38 ;i<=46;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",0.11f,1.051f,0);
			SolbeRel.disable_Rnderer("indicator_3");
			SolbeRel.disable_animator("indicator_3");
			yield return new WaitForSeconds(0.5f); //platform waiting
			SolbeRel.VerticalItween_bounce("chock",7);	
			SolbeRel.HorizontalItween_bounce("seasor_button",3.86f);
			SolbeRel.play_sound("drag");
			SolbeRel.disable_Rnderer("indicator_3");
			SolbeRel.Set_Position("indicator_1",-0.32f,0.83f,0);
			GameManager.Instance.is_old_position=new Vector3(0.11f,1.051f,00);
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
			// After this, hit_6, hit_5 and hit_7 are all 0, so no circle block can match again;
			// only the collider_seasor block still can.
			hit_7 = 0;
			hit_8 = 0;
			yield return new WaitForSeconds(0.5f); //platform waiting	
			SolbeRel.disable_Rnderer("indicator_3");	
			SolbeRel.enable_Rnderer("indicator_5");				
		}			
	
		
	}
	
	void OnMouseDown () {
		// Each handler acts only when this object is named chock, and the stage selector picks
		// which indicator is hidden here and restored in OnMouseUp.
		if(transform.name == "chock"){SolbeRel.play_sound("chock_sound");}
		if(transform.name == "chock" && hit_6 == 1 ){SolbeRel.disable_Rnderer("indicator_1");}
		if(transform.name == "chock" && hit_5 == 1 ){SolbeRel.disable_Rnderer("indicator_2");}
		if(transform.name == "chock" && hit_7 == 1 ){SolbeRel.disable_Rnderer("indicator_3");}
		if(transform.name == "chock" && hit_8 == 1 ){SolbeRel.disable_Rnderer("indicator_4");}
	}
	void OnMouseUp () {
		if(transform.name == "chock"){SolbeRel.stop_sound("chock_sound");}
		if(transform.name == "chock" && hit_6 == 1 && placed ){SolbeRel.enable_Rnderer("indicator_1");}
		if(transform.name == "chock" && hit_5 == 1 ){SolbeRel.enable_Rnderer("indicator_2");}
		if(transform.name == "chock" && hit_7 == 1 ){SolbeRel.enable_Rnderer("indicator_3");}
		if(transform.name == "chock" && hit_8 == 1 ){SolbeRel.enable_Rnderer("indicator_4");}
	}
}
