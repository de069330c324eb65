/*
 * Runs the same three-stage tracing sequence with a second set of objects: after collider_seasor
 * is touched, trigger entries into the White_circle objects are checked against a stage selector
 * and the flags of earlier circles. Each accepted circle reveals a run of dash objects, and the
 * last circle of a stage moves the chock to the next start point and passes the selector on. It
 * uses indicator_11, indicator_22 and indicator_33 and its own dash ranges, which end at dash
 * (50). While the chock is pressed, the mouse handlers hide the active indicator and show it again
 * on release.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using solberel_namespace;
public class chock_trigger_2 : MonoBehaviour
{
	
public Color32 green;
public Color32 white;
public Color32 green_1;

/// <summary>
/// Circle flags. hit_1 comes from any White_circle_1 contact and stays set; hit_2 to hit_4 are
/// cleared at the end of each stage.
/// </summary>
private bool hit_1 ;
private bool hit_2 ;
private bool hit_3 ;
private bool hit_4 ;

/// <summary>
/// Only one of hit_6, hit_5 and hit_7 is 1 at a time: 6 first, then 5, then 7, and after stage
/// three none of them is.
/// </summary>
private int hit_5 ;
private int hit_6 = 1;
/// <summary>
/// Gates the indicator_11 restore in OnMouseUp until the collider_seasor contact has happened.
/// </summary>
private bool placed;
private int hit_7 ;
private int hit_8 ;




	/// <summary>
	/// Coroutine message handler: each yield delays only the rest of the block that reached it, and
	/// Unity keeps delivering other trigger entries in the meantime.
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
			SolbeRel.enable_animator("indicator_11");
			SolbeRel.enable_Rnderer("indicator_11");
			// Same point as the Set_Position call above, so is_old_position matches the chock's
			// new place.
			GameManager.Instance.is_old_position=new Vector3(0.11f,1.051f,00);
			SolbeRel.AddDrag("chock");
			
		}
		
		if (other.gameObject.name == "White_circle_1") {
			hit_1 = true;
			
		}
		if (other.gameObject.name == "White_circle_2" && hit_1 && hit_6 == 1) {
			hit_2 = true;
			// Inclusive loop: 0 to 3 enables four dashes.
			for(int i = 0 ;i<=3;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_3" && hit_1 && hit_2 && hit_6 == 1) {
			hit_3 = true;
			for(int i = 4 ;i<=15;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_4" && hit_1 && hit_2 && hit_3 &&  hit_6 == 1) {
			hit_4 = true;
			SolbeRel.disable_Rnderer("indicator_11");
			for(int i = 16 ;i<=18;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",-1.89f,-1.88f,0);
			SolbeRel.disable_animator("indicator_11");
			SolbeRel.disable_Rnderer("indicator_11");
			// hit_6 is still 1 during this wait because the stage switch comes after it.
			yield return new WaitForSeconds(0.5f); //platform waiting
			SolbeRel.enable_animator("indicator_22");
			SolbeRel.enable_Rnderer("indicator_22");
			GameManager.Instance.is_old_position=new Vector3(-1.89f,-1.88f,00);
			SolbeRel.AddDrag("chock");
			// Resetting the chain means circle 5 must be touched before 6 and 7 count; hit_1
			// carries over.
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
		
			hit_6 = 0;
			hit_5 = 1;
			SolbeRel.disable_animator("indicator_11");
			SolbeRel.disable_Rnderer("indicator_11");
		}	
		
		if (other.gameObject.name == "White_circle_5" && hit_1 && hit_5 == 1) {
			hit_2 = true;
			// Stage two's runs are 19 to 23, 23 to 27 and 28 to 40.
			for(int i = 19 ;i<=23;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_6" && hit_1 && hit_2 && hit_5 == 1) {
			hit_3 = true;
			for(int i = 23 ;i<=27;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
		}
		if (other.gameObject.name == "White_circle_7" && hit_1 && hit_2 && hit_3 &&  hit_5 == 1) {
			hit_4 = true;
			SolbeRel.disable_Rnderer("indicator_11");
			for(int i = 28 ;i<=40;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",2.16f,0.46f,0);
			SolbeRel.disable_Rnderer("indicator_22");
			SolbeRel.disable_animator("indicator_22");
			yield return new WaitForSeconds(0.5f); //platform waiting
			SolbeRel.enable_animator("indicator_33");
			SolbeRel.enable_Rnderer("indicator_33");
			GameManager.Instance.is_old_position=new Vector3(2.16f,0.46f,00);
			SolbeRel.AddDrag("chock");
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
		
			hit_5 = 0;
			hit_7 = 1;
			SolbeRel.disable_Rnderer("indicator_22");
			SolbeRel.disable_animator("indicator_22");
		}	
		
				// Final block: the chock returns to 0.11, 1.051, and indicator_11 is moved to
				// -0.32, 0.83.
				if (other.gameObject.name == "White_circle_1" && hit_1 && hit_7 == 1) {
			hit_2 = true;
			for(int i = 41 ;i<=50;i++){
			SolbeRel.enable_Rnderer("dash ("+i+")");
			}
			SolbeRel.DestroyDrag(this.gameObject);
			SolbeRel.Set_Position("chock",0.11f,1.051f,0);
			SolbeRel.disable_Rnderer("indicator_33");
			SolbeRel.disable_animator("indicator_33");
			yield return new WaitForSeconds(0.5f); //platform waiting
			SolbeRel.VerticalItween_bounce("chock",7);	
			SolbeRel.HorizontalItween_bounce("seasor_button",3.86f);
			SolbeRel.play_sound("drag");
			SolbeRel.disable_Rnderer("indicator_33");
			SolbeRel.Set_Position("indicator_11",-0.32f,0.83f,0);
			GameManager.Instance.is_old_position=new Vector3(0.11f,1.051f,00);
			hit_2 = false;
			hit_3 = false;
			hit_4 = false;
			// With every selector now 0, no later circle contact passes any stage test.
			hit_7 = 0;
			hit_8 = 0;
			yield return new WaitForSeconds(0.5f); //platform waiting	
			SolbeRel.disable_Rnderer("indicator_33");	
			SolbeRel.enable_Rnderer("indicator_5");				
		}			
	
		
	}
	
	void OnMouseDown () {
		// Acts only when this object is named chock; the sound plays while pressed and stops in
		// OnMouseUp.
		if(transform.name == "chock"){SolbeRel.play_sound("chock_sound");}
		if(transform.name == "chock" && hit_6 == 1 ){SolbeRel.disable_Rnderer("indicator_11");}
		if(transform.name == "chock" && hit_5 == 1 ){SolbeRel.disable_Rnderer("indicator_22");}
		if(transform.name == "chock" && hit_7 == 1 ){SolbeRel.disable_Rnderer("indicator_33");}
		if(transform.name == "chock" && hit_8 == 1 ){SolbeRel.disable_Rnderer("indicator_4");}
	}
	void OnMouseUp () {
		if(transform.name == "chock"){SolbeRel.stop_sound("chock_sound");}
		// indicator_11 comes back only after placement, while the later stage indicators depend on
		// their selector alone.
		if(transform.name == "chock" && hit_6 == 1 && placed ){SolbeRel.enable_Rnderer("indicator_11");}
		if(transform.name == "chock" && hit_5 == 1 ){SolbeRel.enable_Rnderer("indicator_22");}
		if(transform.name == "chock" && hit_7 == 1 ){SolbeRel.enable_Rnderer("indicator_33");}
		if(transform.name == "chock" && hit_8 == 1 ){SolbeRel.enable_Rnderer("indicator_4");}
	}
}
