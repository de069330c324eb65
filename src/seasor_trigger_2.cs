/*
 * Drives a three-stage tracing exercise in which the player drags the object named "seasor"
 * through numbered white circles and dash markers. OnTriggerEnter runs as a coroutine. The first
 * contact with "collider_seasor" snaps the object into its start pose. After that, entries into
 * circles 1 to 4, then 5 to 7, then 7 back to 1 turn dashes and labels green and rotate the
 * object. On each stage's last circle it hides that stage's markers, shows the next indicator and
 * resets the progress flags. The int flags hit_6, hit_5 and hit_7 select the active stage and also
 * decide which indicator OnMouseDown hides and OnMouseUp restores, and the finished run ends in
 * ParticlesWorkingCo.
 */
using SharedClass1;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using welmedex_garririo_namespace;

public class seasor_trigger_2 : MonoBehaviour
{
    /// <summary>
    /// Colour given to reached circles, their dashes and their number labels; as a public field of
    /// a MonoBehaviour it is set in the Inspector.
    /// </summary>
    public Color32 green;
    public Color32 white;
    /// <summary>
    /// Progress within the active stage: hit_1 to hit_4 record the first to fourth circle reached,
    /// and each later circle requires all the earlier ones. hit_1 survives the stage 1 reset, so
    /// stage 2 can start at circle 5.
    /// </summary>
    bool hit_1 = false;
    bool hit_2 = false;
    bool hit_3 = false;
    bool hit_4 = false;
    /// <summary>
    /// Stage selectors used as 0/1 flags: hit_6 is stage 1 (circles 1 to 4) and starts at 1, hit_5
    /// is stage 2 (circles 5 to 7), and hit_7 is stage 3 (circle 7 back to 1). The code hands the 1
    /// from one flag to the next, so at most one of them is set at a time.
    /// </summary>
    int hit_5 = 0;
    int hit_6 = 1;
    /// <summary>
    /// Becomes true once the object has been snapped onto collider_seasor; during stage 1,
    /// OnMouseUp uses it to choose indicator_1 over indicator_5.
    /// </summary>
    bool placed;
    int hit_7 = 0;
    /// <summary>
    /// Gates indicator_4 in the two mouse handlers only.
    /// </summary>
    int hit_8 = 0;
    /// <summary>
    /// Unity runs a trigger message that returns IEnumerator as a coroutine, so each wait below
    /// pauses only this call, and new triggers can start their own runs meanwhile. The name checks
    /// are separate ifs rather than else-ifs, so one entry can pass more than one block.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // Start slot: the object is snapped to (0.11, 1.051, 0), the slot collider is switched off
        // so it cannot fire again, and after 0.2 s the object is reparented under
        // Game_Manager_OBJ. DestroyDrag takes the drag off during these steps, and AddDrag
        // restores it at the end.
        if (other.gameObject.name == "collider_seasor")
        {
            Welmedex_Garririo.change_Layer("asf", 18);
            Welmedex_Garririo.change_Layer("assd", 20);
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_5");
            Welmedex_Garririo.disable_boxcollider("collider_seasor");
            placed = true;
            Welmedex_Garririo.DestroyDrag(this.gameObject);
            Welmedex_Garririo.Set_Position("seasor", 0.11f, 1.051f, 0);
            Welmedex_Garririo.rotation("seasor", 96.5f, 0.5f);
            yield return new WaitForSeconds(0.2f);
            Welmedex_Garririo.disable_Rnderer("indicator_5");
            Welmedex_Garririo.change_Parent("seasor", "Game_Manager_OBJ");
            Welmedex_Garririo.HorizontalItween_bounce("seasor_button", 7);
            Welmedex_Garririo.enable_Rnderer("indicator_1");
            Welmedex_Garririo.enable_animator("indicator_1");
            // Records the snap point on the GameManager singleton as the stored old position.
            GameManager.Instance.is_old_position = new Vector3(0.11f, 1.051f, 0);
            Welmedex_Garririo.AddDrag("seasor");
        }
        // First circle of stage 1. hit_1 is reset only in the stage 2 finish, and the block after
        // that sets it again, so later entries here reach only the stage 3 check further down.
        if (other.gameObject.name == "White_circle_1")
        {
            if (hit_1 == false)
            {
                Welmedex_Garririo.enable_animator("indicator_1");
                hit_1 = true;
                Welmedex_Garririo.change_color("White_circle_1", green);
                GameObject.Find("one").GetComponent<Text>().color = green;
                Welmedex_Garririo.rotation("seasor", 96.5f, 0.5f);
            }
        }
        if (other.gameObject.name == "White_circle_2")
        {
            // Circle 2 counts only after circle 1 and only while stage 1 is active; circle 3 below
            // follows the same pattern with dashes 6 to 16.
            if (hit_1 == true)
            {
                if (hit_6 == 1)
                {
                    hit_2 = true;
                    for (int i = 0; i <= 5; i++)
                    {
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                    }
                    Welmedex_Garririo.change_color("White_circle_2", green);
                    GameObject.Find("two").GetComponent<Text>().color = green;
                    Welmedex_Garririo.rotation("seasor", 171, 0.5f);
                }
            }
        }
        if (other.gameObject.name == "White_circle_3")
        {
            if (hit_1 == true && hit_2 == true)
            {
                if (hit_6 == 1)
                {
                    hit_3 = true;
                    for (int i = 6; i <= 16; i++)
                    {
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                    }
                    Welmedex_Garririo.change_color("White_circle_3", green);
                    GameObject.Find("three").GetComponent<Text>().color = green;
                    Welmedex_Garririo.rotation("seasor", 247.6f, 0.5f);
                }
            }
        }
        if (other.gameObject.name == "White_circle_4")
        {
            // End of stage 1: greens dashes 17 and 18. Then, across waits of 0.1, 0.1 and 0.5 s,
            // it moves the object to (-5.55, -1.91, 0), slides object "1", hides dashes 0 to 18,
            // circles 2 and 3 and their labels, and shows indicator_2.
            if (hit_1 == true && hit_2 == true && hit_3 == true)
            {
                if (hit_6 == 1)
                {
                    hit_4 = true;
                    Welmedex_Garririo.disable_Rnderer("indicator_1");

                    for (int i = 17; i <= 18; i++)
                    {
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                    }
                    Welmedex_Garririo.change_color("White_circle_4", green);
                    GameObject.Find("four").GetComponent<Text>().color = green;
                    Welmedex_Garririo.DestroyDrag(this.gameObject);
                    yield return new WaitForSeconds(0.1f);
                    Welmedex_Garririo.Set_Position("seasor", -5.55f, -1.91f, 0);
                    
                    yield return new WaitForSeconds(0.1f);
                    Welmedex_Garririo.disable_animator("indicator_1");
                    Welmedex_Garririo.disable_Rnderer("indicator_1");
                    Welmedex_Garririo.rotation("seasor", -95, .5f);
                    Welmedex_Garririo.HorizontalItween("1", -10, 1);
                  
                    yield return new WaitForSeconds(0.5f);
                    for (int i = 0; i <= 18; i++)
                    {
                        Welmedex_Garririo.disable_Rnderer("dash (" + i + ")");
                    }
                    Welmedex_Garririo.disable_Rnderer("White_circle_2");
                    Welmedex_Garririo.disable_Rnderer("White_circle_3");
                    GameObject.Find("two").GetComponent<Text>().enabled = false;
                    GameObject.Find("three").GetComponent<Text>().enabled = false;
        
          Welmedex_Garririo.enable_animator("indicator_2");
          Welmedex_Garririo.enable_Rnderer("indicator_2");
          // Clearing hit_2 to hit_4 lets stage 2 reuse them while hit_1 stays true. Switching
          // hit_6 to 0 and hit_5 to 1 makes circles 2 to 4 inert and enables circles 5 to 7. Drag
          // returns only after a further 1 s.
          hit_2 = false;
                    hit_3 = false;
                    hit_4 = false;
                    hit_6 = 0;
                    hit_5 = 1;
                    Welmedex_Garririo.disable_animator("indicator_1");
                    Welmedex_Garririo.disable_Rnderer("indicator_1");
                    yield return new WaitForSeconds(1f);
                    Welmedex_Garririo.AddDrag("seasor");

                  
                  

                }


            }
        }


        if (other.gameObject.name == "White_circle_5")
        {
            // Stage 2 reuses hit_2 for circle 5, which needs only the hit_1 carried over from
            // stage 1.
            if (hit_1 == true)
            {
                if (hit_5 == 1)
                {
                    hit_2 = true;
                    for (int i = 19; i <= 22; i++)
                    {
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                    }
                    Welmedex_Garririo.change_color("White_circle_5", green);
                    GameObject.Find("five").GetComponent<Text>().color = green;
                    Welmedex_Garririo.rotation("seasor", 261, 0.5f);
                }
            }
        }

        if (other.gameObject.name == "White_circle_6")
        {
            if (hit_1 == true && hit_2 == true)
            {
                if (hit_5 == 1)
                {
                    hit_3 = true;
                    // The loop greens dashes 23 to 25; the rotation and the circle and label
                    // colours inside it are applied on each of its three passes with the same
                    // values.
                    for (int i = 23; i <= 25 ; i++)
                    {
                        Welmedex_Garririo.rotation("seasor", -11, 0.5f);
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                        Welmedex_Garririo.change_color("White_circle_6", green);
                        GameObject.Find("six").GetComponent<Text>().color = green;
                    }
                }
            }
        }

        if (other.gameObject.name == "White_circle_7")
        {
            // End of stage 2, which needs circles 5 and 6 (hit_2 and hit_3). It removes the Drag
            // component from the object and parks it at (-1.51, 0.42, 0). It greens dashes 26 to
            // 38, then in the same frame hides dashes 19 to 38, circles 4 to 6 and labels four to
            // six.
            if (hit_1 == true && hit_2 == true && hit_3 == true)
            {
                if (hit_5 == 1)
                {
                    Destroy(GameObject.Find("seasor").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.1f);
                    Welmedex_Garririo.Set_Position("seasor", -1.51f, 0.42f, 0);
                    Welmedex_Garririo.rotation("seasor", 77.8f, 0.5f);
                    for (int i = 26; i <= 38; i++)
                    {
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                    }
                    Welmedex_Garririo.disable_Rnderer("indicator_2");
                    GameObject.Find("four").GetComponent<Text>().enabled = false;
                    GameObject.Find("five").GetComponent<Text>().enabled = false;
                    GameObject.Find("six").GetComponent<Text>().enabled = false;
                    for (int i = 19; i <= 38; i++)
                    {
                        Welmedex_Garririo.disable_Rnderer("dash (" + i + ")");
                    }
                    Welmedex_Garririo.disable_Rnderer("White_circle_5");
                    Welmedex_Garririo.disable_Rnderer("White_circle_6");
                    Welmedex_Garririo.disable_Rnderer("White_circle_4");
                    Welmedex_Garririo.disable_animator("indicator_2");
                    Welmedex_Garririo.disable_Rnderer("indicator_2");


                    Welmedex_Garririo.enable_animator("indicator_3");
                    Welmedex_Garririo.enable_Rnderer("indicator_3");
                    Welmedex_Garririo.VerticalItween("2", -5, 1);

                    yield return new WaitForSeconds(0.5f);
                    Welmedex_Garririo.rotation("seasor",77.8f , 0.5f);
                    // Resets every progress flag and hands the stage over to hit_7.
                    hit_1 = false;
                    hit_2 = false;
                    hit_3 = false;
                    hit_4 = false;
                    hit_5 = 0;
                    hit_7 = 1;
                    yield return new WaitForSeconds(1f);
                    Welmedex_Garririo.AddDrag("seasor");

                }


            }
        }
        // Stage 3 start. This block also runs in the same call right after the stage 2 block, once
        // its 1 s wait has ended, because the name still matches and hit_7 is now 1. So hit_1 is
        // set again without a second entry into circle 7.
        if (other.gameObject.name == "White_circle_7")
        {
            if (hit_7 == 1)
            {
                hit_1 = true;
            }
        }
        // Stage 3 finish: reaching circle 1 with hit_7 set greens dashes 38 to 46 (dash 38 was
        // already hidden in stage 2), hides the remaining circles, labels and indicators, and runs
        // the exit animation.
        if (other.gameObject.name == "White_circle_1")
        {
            if (hit_7 == 1)
            {
                if (hit_1 == true)
                {
                    for (int i = 38; i <= 46; i++)
                    {
                        Welmedex_Garririo.change_color("dash (" + i + ")", green);
                    }
                    Welmedex_Garririo.disable_Rnderer("indicator_1");
                    Welmedex_Garririo.disable_Rnderer("indicator_2");
                    Welmedex_Garririo.disable_Rnderer("White_circle_7");
                    Welmedex_Garririo.disable_Rnderer("White_circle_1");
                    
                    GameObject.Find("seven").GetComponent<Text>().enabled = false;
                    GameObject.Find("one").GetComponent<Text>().enabled = false;
                    Welmedex_Garririo.disable_Rnderer("indicator_3");
                    Welmedex_Garririo.disable_animator("indicator_3");
                    Welmedex_Garririo.DestroyDrag(this.gameObject);
                    yield return new WaitForSeconds(0.5f);
                    Welmedex_Garririo.VerticalItween("3", 5, 1);
                   
                    // collider_seasor is switched off before the move to the origin, so it cannot
                    // raise the start-slot trigger.
                    Welmedex_Garririo.disable_boxcollider("collider_seasor");
                    yield return new WaitForSeconds(0.5f);
                    Welmedex_Garririo.Set_Position("seasor", 0f,0f, 0);
                    for (int i = 39; i <= 46; i++)
                    {
                        Welmedex_Garririo.disable_Rnderer("dash (" + i + ")");
                    }
                    Welmedex_Garririo.disable_Rnderer("indicator_3");
                    Welmedex_Garririo.HorizontalItween("seasor_button", 11f, 1);
                    Welmedex_Garririo.VerticalItween("1", 5, 1);
                    Welmedex_Garririo.VerticalItween("2",-5,1);
                    Welmedex_Garririo.play_sound("move_sound");
                    yield return new WaitForSeconds(0.5f);
                    Welmedex_Garririo.disable_Rnderer("indicator_3");
                    Welmedex_Garririo.HorizontalItween_bounce("next", 3.86f);
                    // StartCoroutine with a string looks the method up by name on this component,
                    // so renaming ParticlesWorkingCo breaks this call without a compile error.
                    StartCoroutine("ParticlesWorkingCo");
                    // With hit_1 true and hit_6, hit_5 and hit_7 all 0, no circle block can match
                    // again.
                    hit_2 = false;
                    hit_3 = false;
                    hit_4 = false;
                    hit_5 = 0;
                    hit_7 = 0;
                }
            }
        }
    }
    /// <summary>
    /// Completion effect: plays the particle sound and the three named particle objects through
    /// SharedClass, then 2 s later plays the sound again and starts the CompltPartical system.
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
    /// While the object is held, hides the indicator of whichever stage flag is 1, and OnMouseUp
    /// shows it again on release. Both handlers act only when this component sits on the object
    /// named "seasor".
    /// </summary>
    void OnMouseDown()
    {
        if (transform.name == "seasor")
        {
            Welmedex_Garririo.play_sound("seasor_sound");
        }
        if (transform.name == "seasor")
        {
            if (hit_6 == 1)
            {
                Welmedex_Garririo.disable_Rnderer("indicator_1");
                Welmedex_Garririo.disable_Rnderer("indicator_5");
            }
            if (hit_5 == 1)
            {
                Welmedex_Garririo.disable_Rnderer("indicator_2");
            }
            if (hit_7 == 1)
            {
                Welmedex_Garririo.disable_Rnderer("indicator_3");
            }
            if (hit_8 == 1)
            {
                Welmedex_Garririo.disable_Rnderer("indicator_4");
            }
        }

    }
    void OnMouseUp()
    {
        if (transform.name == "seasor")
        {
            Welmedex_Garririo.stop_sound("seasor_sound");
        }
        if (transform.name == "seasor")
        {
            if (hit_6 == 1)
            {
                // Before the object is placed, the start hint indicator_5 comes back; after it is
                // placed, the circle 1 hint indicator_1 comes back.
                Welmedex_Garririo.enable_Rnderer(placed ? "indicator_1" : "indicator_5");
            }
            if (hit_5 == 1)
            {
                Welmedex_Garririo.enable_Rnderer("indicator_2");
            }
            if (hit_7 == 1)
            {
                Welmedex_Garririo.enable_Rnderer("indicator_3");
            }
            if (hit_8 == 1)
            {
                Welmedex_Garririo.enable_Rnderer("indicator_4");
            }
        }

    }



}
