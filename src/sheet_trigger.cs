/*
 * Colours sheet, sheet_1 and rollar when an object named "1" to "6" makes trigger contact, sends
 * that object back to GameManager.Instance.is_old_position and then records its number in
 * GameManager.Instance.color_no. The six blocks are identical except for their colour indices and
 * the number. Each contact runs as its own coroutine with a 0.2 s and a 0.3 s wait.
 */
using System.Collections;
using System.Collections.Generic;
using welmedex_garririo_namespace;
using UnityEngine;

public class sheet_trigger : MonoBehaviour
{
    /// <summary>
    /// Needs at least 12 entries: indices 0 to 5 colour sheet and sheet_1 for objects 1 to 6, and
    /// indices 6 to 11 colour rollar; a shorter array throws IndexOutOfRangeException for the
    /// objects whose indices are missing.
    /// </summary>
    public Color32[] colors;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// The names differ, so at most one block runs per contact, and other names fall through with
    /// no effect.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // For object n the sheet colour is colors[n - 1] and the rollar colour is colors[n + 5];
        // for example "4" uses colors[3] and colors[9] and ends with color_no = 4.
        if (other.gameObject.transform.name == "1")
        {
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_1");
            Welmedex_Garririo.change_color("sheet", colors[0]);
            Welmedex_Garririo.change_color("sheet_1", colors[0]);
            Welmedex_Garririo.change_color("rollar", colors[6]);
            yield return new WaitForSeconds(0.2f);
            // DestroyDrag comes before the move back to is_old_position, and AddDrag with the same
            // name follows 0.3 s later.
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            other.gameObject.transform.position = GameManager.Instance.is_old_position;
            Welmedex_Garririo.HorizontalItween_bounce("next_1", 3.25f);
            yield return new WaitForSeconds(0.3f);
            Welmedex_Garririo.AddDrag("1");
            // color_no is written only after both waits, 0.5 s after contact, so code reading it
            // sooner sees the previous value; if a second drop arrives during the wait, whichever
            // coroutine finishes last sets the value.
            GameManager.Instance.color_no = 1;
        }
        if (other.gameObject.transform.name == "2")
        {
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_1");
            Welmedex_Garririo.change_color("sheet", colors[1]);
            Welmedex_Garririo.change_color("sheet_1", colors[1]);
            Welmedex_Garririo.change_color("rollar", colors[7]);
            yield return new WaitForSeconds(0.2f);
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            other.gameObject.transform.position = GameManager.Instance.is_old_position;
            Welmedex_Garririo.HorizontalItween_bounce("next_1", 3.25f);
            yield return new WaitForSeconds(0.3f);
            Welmedex_Garririo.AddDrag("2");
            GameManager.Instance.color_no = 2;
        }
        if (other.gameObject.transform.name == "3")
        {
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_1");
            Welmedex_Garririo.change_color("sheet", colors[2]);
            Welmedex_Garririo.change_color("sheet_1", colors[2]);
            Welmedex_Garririo.change_color("rollar", colors[8]);
            yield return new WaitForSeconds(0.2f);
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            other.gameObject.transform.position = GameManager.Instance.is_old_position;
            Welmedex_Garririo.HorizontalItween_bounce("next_1", 3.25f);
            yield return new WaitForSeconds(0.3f);
            Welmedex_Garririo.AddDrag("3");
            GameManager.Instance.color_no = 3;
        }
        if (other.gameObject.transform.name == "4")
        {
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_1");
            Welmedex_Garririo.change_color("sheet", colors[3]);
            Welmedex_Garririo.change_color("sheet_1", colors[3]);
            Welmedex_Garririo.change_color("rollar", colors[9]);
            yield return new WaitForSeconds(0.2f);
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            other.gameObject.transform.position = GameManager.Instance.is_old_position;
            Welmedex_Garririo.HorizontalItween_bounce("next_1", 3.25f);
            yield return new WaitForSeconds(0.3f);
            Welmedex_Garririo.AddDrag("4");
            GameManager.Instance.color_no = 4;
        }
        if (other.gameObject.transform.name == "5")
        {
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_1");
            Welmedex_Garririo.change_color("sheet", colors[4]);
            Welmedex_Garririo.change_color("sheet_1", colors[4]);
            Welmedex_Garririo.change_color("rollar", colors[10]);
            yield return new WaitForSeconds(0.2f);
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            other.gameObject.transform.position = GameManager.Instance.is_old_position;
            Welmedex_Garririo.HorizontalItween_bounce("next_1", 3.25f);
            yield return new WaitForSeconds(0.3f);
            Welmedex_Garririo.AddDrag("5");
            GameManager.Instance.color_no = 5;
        }
        if (other.gameObject.transform.name == "6")
        {
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.disable_Rnderer("indicator_1");
            Welmedex_Garririo.change_color("sheet", colors[5]);
            Welmedex_Garririo.change_color("sheet_1", colors[5]);
            Welmedex_Garririo.change_color("rollar", colors[11]);
            yield return new WaitForSeconds(0.2f);
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            other.gameObject.transform.position = GameManager.Instance.is_old_position;
            Welmedex_Garririo.HorizontalItween_bounce("next_1", 3.25f);
            yield return new WaitForSeconds(0.3f);
            Welmedex_Garririo.AddDrag("6");
            GameManager.Instance.color_no = 6;
        }
    }
}
