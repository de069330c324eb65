/*
 * The same threading and stitching step with a longer seam. string_1 touching the needle swaps in
 * the threaded string, animates the needle and stand, makes dress_1 draggable and arms numbered
 * dashes. Every dash touched is revealed and counted, and Update ends the step by stopping the
 * machine and returning dress_1 to GameManager.Instance.is_old_position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using solberel_namespace;
public class needle_trigger_2 : MonoBehaviour
{
    #region VARIABLES
    int counter = 0;
    bool flag = true;
    #endregion
    #region MAIN_FUNCTIONS
    // Use this for initialization
    void Start()
    {
    }
    private void Update()
    {
        // Finishes once all 104 dashes that the loop below arms (0 to 103) are hit, and flag
        // makes the finish run once.
        if (counter == 104 && flag)
        {
            SolbeRel.stop_sound("machine_sound");
            // Removing drag_checking stops later presses on dress_1 from starting the needle
            // animation and machine sound again.
            Destroy(GameObject.Find("dress_1").GetComponent<drag_checking>());
            SolbeRel.nextItween(4f);

            SolbeRel.DestroyDrag(GameObject.Find("dress_1"));
            GameObject.Find("dress_1").transform.position = GameManager.Instance.is_old_position;
            SolbeRel.disable_animator("needal");
            flag = false;
        }
    }

    IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "string_1")
        {
            SolbeRel.play_sound("drag");
            SolbeRel.disable_Rnderer("indicator_1");
            SolbeRel.DestroyDrag(other.gameObject);
            SolbeRel.disable_boxcollider("string_1");
            SolbeRel.disable_Rnderer("string_1");
            SolbeRel.enable_Rnderer("string");

            // dress_1 becomes draggable and the dashes are armed only 2 seconds after the string
            // touches the needle.
            yield return new WaitForSeconds(1f);
            SolbeRel.ItweenSizeIncrease_xy("needal", 1f, 1f);
            SolbeRel.HorizontalItween("stand", -4.2f, 1f);

            yield return new WaitForSeconds(1f);

            SolbeRel.change_Layer("needal", 10);
            SolbeRel.AddDrag("dress_1");
            for (int i = 0; i <= 103f; i++)
            {
                SolbeRel.enable_boxcollider("dash (" + i + ")");
            }

            SolbeRel.enable_Rnderer("indicator_2");
        }

        if (other.gameObject.tag == "dash")
        {
            SolbeRel.disable_Rnderer("indicator_2");
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // With its collider off, a dash cannot trigger again, so each counts once toward the
            // 104.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            counter++;
        }

    }

    #endregion

}
