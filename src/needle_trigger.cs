/*
 * Runs the needle-threading and stitching step. When string_1 touches this trigger, the loose
 * string is swapped for the threaded one, the needle and stand animate, dress_1 gets a drag, and
 * dashes 0 to 94 get colliders. Each dash the needle touches is shown and counted, and Update ends
 * the step once counter reaches 95.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using solberel_namespace;
public class needle_trigger : MonoBehaviour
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
        // flag limits the finish to one run, since counter stays at 95 on later frames.
        if (counter == 95 && flag)
        {
            SolbeRel.stop_sound("machine_sound");
            // Removing drag_checking stops mouse presses on dress_1 from restarting the needle
            // animation and sound.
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

            yield return new WaitForSeconds(1f);
            SolbeRel.ItweenSizeIncrease_xy("needal", 1f, 1f);
            SolbeRel.HorizontalItween("stand", -4.2f, 1f);

            yield return new WaitForSeconds(1f);

            SolbeRel.change_Layer("needal", 10);
            SolbeRel.AddDrag("dress_1");
            // i runs from 0 to 94, arming 95 dashes, which is the count Update waits for.
            for (int i = 0; i <= 94f; i++)
            {
                SolbeRel.enable_boxcollider("dash (" + i + ")");
            }

            SolbeRel.enable_Rnderer("indicator_2");
        }

        if(other.gameObject.tag == "dash")
        {
            SolbeRel.disable_Rnderer("indicator_2");
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // Turning the collider off means each dash counts only once.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            counter++;
        }

    }

    #endregion

}
