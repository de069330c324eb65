/*
 * Runs the frill step for the dress. Start shows the frill set for GameManager.Instance.DressCount
 * and hides the circles. Each swatch button calls butf0nClick, which copies the matching swatch
 * sprite onto FrizlesTextures and plays particles. Pressing OkC1 attaches the frill to dress_1 and
 * brings in the nextScene button. Unlike the texture step, no score is written.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene8 : MonoBehaviour
{
    /// <summary>
    /// Indexed by GameManager.Instance.DressCount. Start reads it through the scene8 component on
    /// "Main".
    /// </summary>
    public GameObject[] frizlesArray;
    

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 3f / 2f;
        // Only local x is set, so the y position of dress_1 stays as placed in the scene.
        iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        // DressCount must lie inside frizlesArray, or this line throws.
        GameObject.Find("Main").GetComponent<scene8>().frizlesArray[GameManager.Instance.DressCount].gameObject.SetActive(true);
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("White_circle_" + i).GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Handles a frill pick from 0 to 9. It plays the sound, bounces OkC1 in and shows the chosen
    /// swatch. Other values change nothing apart from the sound and the button move.
    /// </summary>
    public void butf0nClick(int a)
    {
        Debug.Log("inn");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("OkC1"), iTween.Hash("x", -3.13, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
        switch (a)
        {
            case 0:
                Debug.Log("inFrizles");
                // Copies the sprite from the swatch named by the index. For example, a = 5 reads
                // "f0 (5)".
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;

                StartCoroutine("ParticlesWorkingCo");
                break;
            case 1:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 2:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 3:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 4:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 5:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 6:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 7:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 8:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 9:
                GameObject.Find("FrizlesTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;

        }
    }
    /// <summary>
    /// Only OkC1 reacts, and turning off its collider limits it to one press.
    /// </summary>
    void OnMouseDown()
    {
        if (transform.name == "OkC1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            iTween.MoveTo(GameObject.Find("Textures_grid"), iTween.Hash("x", 6.27, "easetype", iTween.EaseType.linear, "time", .7f));
            iTween.MoveTo(GameObject.Find("OkC1"), iTween.Hash("x", -6.29, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
            iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -.5f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
            
            // Parenting keeps the frill's world position, and from then on it moves with dress_1.
            GameObject.Find("FrizlesTextures").transform.parent = GameObject.Find("dress_1").transform;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("ParticlesWorkingCo");
        }
    }
    void OnMouseUp()
    {

    }
    /// <summary>
    /// Plays the sound and particles, waits 2 s, plays the sound again, then fires CompltPartical.
    /// </summary>
    IEnumerator ParticlesWorkingCo()
    {

        SharedClass1.SharedClass.AudioPlay("Particle_Sound_1 (2)");
        SharedClass1.SharedClass.particles("GudP1", "GudP2", "GudP3");
        yield return new WaitForSeconds(2f);
        SharedClass1.SharedClass.AudioPlay("Particle_Sound_1 (2)");

        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
    }
}
