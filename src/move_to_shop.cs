/*
 * Runs a timed intro scene. The text object drops in and is raised again after 2.5 seconds, while
 * move_bhaghi moves the cart and background, and Escape loads scene index 1.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using solberel_namespace;

public class move_to_shop : MonoBehaviour
{
    #region MAIN_FUNCTIONS
    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);
        StartCoroutine(move_bhaghi());
    }

    void move_text_back()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
    #endregion
    #region COROUTINES
    /// <summary>
    /// Timeline: the cart moves for 5 s, then bg scrolls for 7 s, then the cart returns over 3 s as
    /// next bounces in. The tyres and horse animators stop at 15 s, and the horse and wheel sounds
    /// stop at 19 s.
    /// </summary>
    IEnumerator move_bhaghi()
    {
        SolbeRel.HorizontalItween("hourse_and_cart", 1.8f, 5f);
        yield return new WaitForSeconds(5f);
        SolbeRel.HorizontalItween("bg", 9.5f, 7f);
        yield return new WaitForSeconds(7f);
        SolbeRel.HorizontalItween("hourse_and_cart", -0.75f, 3f);
        SolbeRel.VerticalItween_bounce("next", -1.95f);
        yield return new WaitForSeconds(3f);
		SolbeRel.disable_animator ("tyres");
		SolbeRel.disable_animator ("horse");

        yield return new WaitForSeconds(4f);
		SolbeRel.stop_sound ("horse_sound");
		SolbeRel.stop_sound ("wheel_sound");
    }

    /// <summary>
    /// Plays the sounds, particles c_1 to c_8 and the fade, waits 1.9 s for the fade, then sets
    /// SceneNumber to 1 before loading LoadingScene.
    /// </summary>
    IEnumerator next_button()
    {
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_sound("compl_sound");
        for (int i = 1; i <= 8; i++)
        {
            SolbeRel.play_particle("c_" + i);
        }
        SolbeRel.enable_animator("fade_1");

        yield return new WaitForSeconds(1.9f);
        LoadingScene.SceneNumber = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene" , UnityEngine.SceneManagement.LoadSceneMode.Single);

    }

    #endregion

}
