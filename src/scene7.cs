/*
 * Runs the texture step for the dress. Start shows the texture set that matches
 * GameManager.Instance.DressCount and hides the circles and numbered sprites. Each swatch button
 * calls buttonClick, which records the index, copies the matching swatch sprite onto
 * wearedTextures and plays particles. Pressing OkC1 compares the pick with textureMatch to set the
 * score, attaches the texture to dress_1 and brings in the nextScene button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene7 : MonoBehaviour
{

    // Use this for initialization
    public GameObject[] TexturesArray;
    void Start()
    {
        DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_CENTER);
        Camera.main.aspect = 3f / 2f;
        // Only local x is set. The y position of dress_1 stays as placed in the scene.
        iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Without "islocal", these lcd coordinates are world coordinates.
        iTween.MoveTo(GameObject.Find("lcd"), iTween.Hash("x", -3.18, "y", 2.68, "easetype", iTween.EaseType.linear, "time", 0.01));
        // DressCount must index an entry of TexturesArray. The array is read from the scene7
        // component on "Main".
        GameObject.Find("Main").GetComponent<scene7>().TexturesArray[GameManager.Instance.DressCount].gameObject.SetActive(true);
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = false;
        // Hides circles 1 to 7.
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
    /// Handles a swatch pick from 0 to 9. It plays the click sound, bounces OkC1 in to x -3.13,
    /// stores the index and shows that swatch. Other values change neither the pick nor the sprite.
    /// </summary>
    public void buttonClick(int a)
    {
        Debug.Log("inn");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("OkC1"), iTween.Hash("x", -3.13, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
        switch (a)
        {
            case 0:
                // The stored index is what OkC1 later compares against textureMatch.
                GameManager.Instance.texturesCount = 0;
                // Copies the sprite from the swatch named by the index. For example, a = 3 reads
                // "t0 (3)".
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                // Every pick starts a new particle coroutine, so quick repeated picks run several
                // at once.
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 1:
                GameManager.Instance.texturesCount = 1;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 2:
                GameManager.Instance.texturesCount = 2;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 3:
                GameManager.Instance.texturesCount = 3;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 4:
                GameManager.Instance.texturesCount = 4;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 5:
                GameManager.Instance.texturesCount = 5;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 6:
                GameManager.Instance.texturesCount = 6;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 7:
                GameManager.Instance.texturesCount = 7;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 8:
                GameManager.Instance.texturesCount = 8;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;
            case 9:
                GameManager.Instance.texturesCount = 9;
                GameObject.Find("wearedTextures").GetComponent<SpriteRenderer>().sprite = GameObject.Find("t0 (" + a + ")").GetComponent<SpriteRenderer>().sprite;
                StartCoroutine("ParticlesWorkingCo");
                break;

        }
    }
    /// <summary>
    /// Only an object named OkC1 reacts. Turning off its collider afterwards means the score and
    /// the parenting happen once.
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
            // A match stores 25 in TextTextures, and anything else stores 0.
            if (GameManager.Instance.texturesCount == GameManager.Instance.textureMatch)
            {
                GameManager.Instance.TextTextures= 25;
            }
            else
            {
                GameManager.Instance.TextTextures = 0;
            }
            // Assigning transform.parent keeps the texture's world position, so it stays in place
            // and from then on moves with dress_1.
            GameObject.Find("wearedTextures").transform.parent = GameObject.Find("dress_1").transform;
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
