/*
 * Runs a three-stage tracing exercise for the object named seasor. OnTriggerEnter runs as a
 * coroutine on each trigger contact, and the other collider's name plus the stage flags decide
 * which blocks run. Stage one is gated by hit_6, stage two by hit_5 and stage three by hit_7; each
 * becomes 1 only when the previous stage finishes, while hit_1 to hit_3 track circles reached
 * within a stage. OnMouseDown and OnMouseUp read the same flags to hide the active stage's
 * indicator while pressed and show it again on release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using welmedex_garririo_namespace;
using UnityEngine.UI;
using SharedClass1;

public class seasor_trigger_3 : MonoBehaviour
{
    /// <summary>
    /// Colour written to each reached circle, its dash segments and its number label.
    /// </summary>
    public Color32 green;
    public Color32 white;
    /// <summary>
    /// Circles reached in order within a stage; stage two reuses hit_2 and hit_3 for circles 5 and
    /// 6.
    /// </summary>
    bool hit_1, hit_2, hit_3, hit_4;
    int hit_5, hit_7, hit_8;
    /// <summary>
    /// hit_6 starts at 1, so stage one is open from the start; hit_5 and hit_7 stay 0 until earlier
    /// stages finish.
    /// </summary>
    int hit_6 = 1;
    /// <summary>
    /// Set by the first placement; OnMouseUp uses it to pick indicator_11 instead of indicator_5.
    /// </summary>
    bool placed;

    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so each wait pauses only this
    /// call and new contacts can start other calls meanwhile. The ifs are independent, so one
    /// contact can pass through several blocks in turn.
    /// </summary>
    private IEnumerator OnTriggerEnter(Collider other)
    {
        // First placement snaps seasor to (0.11, 1.051, 0) and stores the same point in
        // GameManager.Instance.is_old_position, which sheet_trigger uses to send dropped objects
        // back.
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
            Welmedex_Garririo.enable_Rnderer("indicator_11");
            Welmedex_Garririo.enable_animator("indicator_11");
            GameManager.Instance.is_old_position = new Vector3(0.11f, 1.051f, 0);
            Welmedex_Garririo.AddDrag("seasor");
        }

        // Stage one begins here; !hit_1 limits it to the first entry, since hit_1 is only cleared
        // after stage two.
        if (other.gameObject.name == "White_circle_1" && !hit_1)
        {
            hit_1 = true;
            Welmedex_Garririo.change_color("White_circle_1", green);
            // GameObject.Find must locate an active object named one with a Text component,
            // otherwise this line throws NullReferenceException; the same holds for every label
            // lookup below.
            GameObject.Find("one").GetComponent<Text>().color = green;
            Welmedex_Garririo.rotation("seasor", 96.5f, 0.5f);
        }
        // Each later circle requires all earlier flags, so reaching circles out of order does
        // nothing.
        if (other.gameObject.name == "White_circle_2" && hit_1 && hit_6 == 1)
        {
            hit_2 = true;
            for (int i = 0; i <= 4; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
            }
            Welmedex_Garririo.change_color("White_circle_2", green);
            GameObject.Find("two").GetComponent<Text>().color = green;
            Welmedex_Garririo.rotation("seasor", 171.0f, 0.5f);
        }
        if (other.gameObject.name == "White_circle_3" && hit_1 && hit_2 && hit_6 == 1)
        {
            hit_3 = true;
            for (int i = 6; i <= 15; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
            }
            Welmedex_Garririo.change_color("White_circle_3", green);
            GameObject.Find("three").GetComponent<Text>().color = green;
        }
        // Finishing stage one: Drag is removed from seasor, it is moved to (-5.55, -1.91, 0), and
        // dashes 0 to 18, circles 2 and 3 and their labels are hidden. The flag swap happens after
        // 0.1 + 0.1 + 0.5 = 0.7 s, and dragging returns 0.5 s after that.
        if (other.gameObject.name == "White_circle_4" && hit_1 && hit_2 && hit_3 && hit_6 == 1)
        {
            hit_4 = true;
            Welmedex_Garririo.rotation("seasor", 247.6f, 0.5f);
            Destroy(GameObject.Find("seasor").GetComponent<Drag>());
            Welmedex_Garririo.disable_Rnderer("indicator_11");
            for (int i = 17; i <= 18; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
            }
            Welmedex_Garririo.change_color("White_circle_4", green);
            GameObject.Find("four").GetComponent<Text>().color = green;

            yield return new WaitForSeconds(0.1f);

            Welmedex_Garririo.Set_Position("seasor", -5.55f, -1.91f, 0);

            yield return new WaitForSeconds(0.1f);

            Welmedex_Garririo.disable_animator("indicator_11");
            Welmedex_Garririo.disable_Rnderer("indicator_11");


            Welmedex_Garririo.rotation("seasor", -95f, 0.5f);
            Welmedex_Garririo.HorizontalItween("1", -10.0f, 1);

            yield return new WaitForSeconds(0.5f);

            for (int i = 0; i <= 18; i++)
            {
                Welmedex_Garririo.disable_Rnderer("dash (" + i + ")");
            }
            Welmedex_Garririo.disable_Rnderer("White_circle_2");
            Welmedex_Garririo.disable_Rnderer("White_circle_3");
            GameObject.Find("two").GetComponent<Text>().enabled = false;
            GameObject.Find("three").GetComponent<Text>().enabled = false;
            Welmedex_Garririo.enable_animator("indicator_22");
            Welmedex_Garririo.enable_Rnderer("indicator_22");
            // Clearing hit_2 to hit_4 frees them for stage two, and setting hit_6 to 0 and hit_5
            // to 1 closes stage one's blocks and opens stage two's; hit_1 stays true, so stage two
            // starts at circle 5.
            hit_2 = false;
            hit_3 = false;
            hit_4 = false;
            hit_6 = 0;
            hit_5 = 1;
            Welmedex_Garririo.disable_animator("indicator_11");
            Welmedex_Garririo.disable_Rnderer("indicator_11");
            yield return new WaitForSeconds(0.5f);
            Welmedex_Garririo.AddDrag("seasor");
        }

        // Stage two mirrors stage one over circles 5, 6 and 7, gated by hit_5.
        if (other.gameObject.name == "White_circle_5" && hit_1 && hit_5 == 1)
        {
            hit_2 = true;
            for (int i = 19; i <= 22; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
            }
            Welmedex_Garririo.change_color("White_circle_5", green);
            GameObject.Find("five").GetComponent<Text>().color = green;
            Welmedex_Garririo.rotation("seasor", 261f, 0.5f);
        }
        if (other.gameObject.name == "White_circle_6" && hit_1 && hit_2 && hit_5 == 1)
        {
            hit_3 = true;
            Welmedex_Garririo.rotation("seasor", -11f, 0.5f);
            for (int i = 23; i <= 26; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
                Welmedex_Garririo.change_color("White_circle_6", green);
                GameObject.Find("six").GetComponent<Text>().color = green;
            }
        }

        // Finishing stage two: after 0.1 s seasor goes to (-1.51, 0.42, 0), dashes 19 to 40,
        // circles 4 to 6 and labels four to six are hidden, and indicator_33 is shown. The flags
        // change about 1.1 s after entry, and dragging returns about 1 s later.
        if (other.gameObject.name == "White_circle_7" && hit_1 && hit_2 && hit_3 && hit_5 == 1)
        {
            Destroy(GameObject.Find("seasor").GetComponent<Drag>());
            yield return new WaitForSeconds(0.1f);
            Welmedex_Garririo.Set_Position("seasor", -1.51f, 0.42f, 0);
            Welmedex_Garririo.rotation("seasor", 77.8f, 0.5f);
            for (int i = 26; i <= 40; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
            }
            Welmedex_Garririo.disable_Rnderer("indicator_22");
            GameObject.Find("four").GetComponent<Text>().enabled = false;
            GameObject.Find("five").GetComponent<Text>().enabled = false;
            GameObject.Find("six").GetComponent<Text>().enabled = false;

            for (int i = 19; i <= 40; i++)
            {
                Welmedex_Garririo.disable_Rnderer("dash (" + i + ")");
            }
            Welmedex_Garririo.disable_Rnderer("White_circle_5");
            Welmedex_Garririo.disable_Rnderer("White_circle_6");
            Welmedex_Garririo.disable_Rnderer("White_circle_4");

            Welmedex_Garririo.disable_animator("indicator_22");
            Welmedex_Garririo.disable_Rnderer("indicator_22");

            Welmedex_Garririo.enable_animator("indicator_33");
            Welmedex_Garririo.enable_Rnderer("indicator_33");


            Welmedex_Garririo.VerticalItween("2", -5.0f, 1);

            yield return new WaitForSeconds(1);
            Welmedex_Garririo.disable_animator("indicator_22");
            Welmedex_Garririo.disable_Rnderer("indicator_22");

            // After the next 1 s wait this call reaches the check below with hit_7 now 1 and other
            // still White_circle_7, so the same contact also sets hit_1.
            hit_1 = false;
            hit_2 = false;
            hit_3 = false;
            hit_4 = false;
            hit_5 = 0;
            hit_7 = 1;
            yield return new WaitForSeconds(1);
            Welmedex_Garririo.AddDrag("seasor");
        }

        // Only hit_7 is required, so any later entry onto circle 7 also marks stage three as
        // started.
        if (other.gameObject.name == "White_circle_7" && hit_7 == 1)
        {
            hit_1 = true;
        }

        // Finishing stage three ends the exercise: the remaining circles, labels and indicators
        // are hidden, seasor returns to (0, 0, 0), the buttons are tweened and the particle
        // coroutine starts. Afterwards hit_1 stays true and hit_5, hit_6 and hit_7 are all 0, so
        // none of the circle blocks can run again.
        if (other.gameObject.name == "White_circle_1" && hit_7 == 1 && hit_1)
        {
            Destroy(GameObject.Find("seasor").GetComponent<Drag>());
            for (int i = 38; i <= 50; i++)
            {
                Welmedex_Garririo.change_color("dash (" + i + ")", green);
            }
            Welmedex_Garririo.disable_Rnderer("indicator_11");
            Welmedex_Garririo.disable_Rnderer("indicator_22");
            Welmedex_Garririo.disable_Rnderer("White_circle_7");
            Welmedex_Garririo.disable_Rnderer("White_circle_1");
            GameObject.Find("seven").GetComponent<Text>().enabled = false;
            GameObject.Find("one").GetComponent<Text>().enabled = false;
            Welmedex_Garririo.disable_Rnderer("indicator_33");
            Welmedex_Garririo.disable_animator("indicator_33");
            Welmedex_Garririo.DestroyDrag(this.gameObject);
            yield return new WaitForSeconds(0.5f);

            Welmedex_Garririo.VerticalItween("3", 5.0f, 1);
            Welmedex_Garririo.disable_boxcollider("collider_seasor");
            yield return new WaitForSeconds(0.5f);
            Welmedex_Garririo.Set_Position("seasor", 0, 0, 0);
            for (int i = 40; i <= 50; i++)
            {
                Welmedex_Garririo.disable_Rnderer("dash (" + i + ")");
            }
            Welmedex_Garririo.disable_Rnderer("indicator_33");


            Welmedex_Garririo.HorizontalItween("seasor_button", 11.0f, 1);
            Welmedex_Garririo.VerticalItween("1", 5.0f, 1);
            Welmedex_Garririo.VerticalItween("2", -5.0f, 1);
            Welmedex_Garririo.play_sound("move_sound");
            yield return new WaitForSeconds(0.5f);
            Welmedex_Garririo.disable_Rnderer("indicator_33");
            Welmedex_Garririo.HorizontalItween_bounce("next", 3.86f);
            // StartCoroutine with a string looks up ParticlesWorkingCo by name, so renaming that
            // method breaks this call without a compile error.
            StartCoroutine("ParticlesWorkingCo");
            hit_2 = false;
            hit_3 = false;
            hit_4 = false;
            hit_5 = 0;
            hit_7 = 0;
        }
    }

    /// <summary>
    /// Plays the sound and passes the three GudP names to SharedClass.particles, then after 2 s
    /// plays the sound again and starts CompltPartical's particle system.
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
    /// Pressing seasor plays its sound and hides the active stage's indicator; stage one hides both
    /// indicator_11 and indicator_5 because either may be showing, depending on placed.
    /// </summary>
    private void OnMouseDown()
    {
        if (transform.name == "seasor")
        {
            Welmedex_Garririo.play_sound("seasor_sound");
        }

        if (transform.name == "seasor" && hit_6 == 1)
        {
            Welmedex_Garririo.disable_Rnderer("indicator_11");
            Welmedex_Garririo.disable_Rnderer("indicator_5");
        }
        if (transform.name == "seasor" && hit_5 == 1)
        {
            Welmedex_Garririo.disable_Rnderer("indicator_22");
        }
        if (transform.name == "seasor" && hit_7 == 1)
        {
            Welmedex_Garririo.disable_Rnderer("indicator_33");
        }
        if (transform.name == "seasor" && hit_8 == 1)
        {
            Welmedex_Garririo.disable_Rnderer("indicator_4");
        }



    }

    /// <summary>
    /// Release stops the sound and shows the active stage's indicator again, mirroring OnMouseDown.
    /// </summary>
    private void OnMouseUp()
    {

        if (transform.name == "seasor")
        {
            Welmedex_Garririo.stop_sound("seasor_sound");
        }
        if (transform.name == "seasor" && hit_6 == 1)
        {
            Welmedex_Garririo.enable_Rnderer(placed ? "indicator_11" : "indicator_5");
        }
        if (transform.name == "seasor" && hit_5 == 1)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_22");
        }
        if (transform.name == "seasor" && hit_7 == 1)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_33");
        }
        if (transform.name == "seasor" && hit_8 == 1)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_4");
        }

    }
}
