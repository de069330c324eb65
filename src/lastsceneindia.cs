/*
 * Runs a timed sequence when the scene opens. A top-left banner is shown and the effects fire,
 * then one coroutine steps through a chain of audio sources, character animations and tweens.
 * After about 23.4 s it slides in the next button. next_Btn goes through the loading scene with
 * SceneNumber 0, while Escape loads SelectionKitesScenes directly.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class lastsceneindia : MonoBehaviour
{
    void Start()
    {
        
        DorbeVan.ShowAddBanner(BannerAdPostion.TOP_LEFT);
        // Fixes the width-to-height ratio at 1.5 (3:2), as on the selection screen.
        Camera.main.aspect = 1.5f;
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

        StartCoroutine(Start_Action());

    }

    public void next_Btn()
    {
        // SceneNumber is static, so 0 survives the change into LoadingScene.
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene");
    }

    

   
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("SelectionKitesScenes");
        }
    }
    /// <summary>
    /// Cumulative timeline: dhools (1) starts at 0.2 s, Character (1) animates at 5.6 s, and each
    /// audio handoff comes 2.7 s after the last (9.5, 12.2, 14.9, 17.6 s). sikh starts at 17.6 s,
    /// sikhni at 18.8 s, and nextBtn moves at 23.4 s.
    /// </summary>
    IEnumerator Start_Action()
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(GameObject.Find("bgs"));
        yield return new WaitForSeconds(.1f);
        GameObject.Find("dhools (1)").GetComponent<AudioSource>().Play();
        // The first tween uses local coordinates. The second omits islocal, so iTween reads its x
        // and y in world space; both last 0.007 s.
        iTween.MoveTo(GameObject.Find("Loaded"), iTween.Hash("x", -.33, "y", -1.65, "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.007f));
        iTween.MoveTo(GameObject.Find("Loaded"), iTween.Hash("x", 0.8, "y", .8, "easetype", iTween.EaseType.linear, "time", .007f));
        yield return new WaitForSeconds(0.9f);
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

        // The two waits add up to 4.5 s before Character (1)'s Animator is enabled.
        yield return new WaitForSeconds(3.6f);
        yield return new WaitForSeconds(.9f);
        GameObject.Find("Character (1)").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(1.2f);

        yield return new WaitForSeconds(2.7f);
        // Each source is stopped as the next one starts, so only one of dhools (1)–(4) plays at a
        // time, ending on dhools.
        GameObject.Find("dhools (1)").GetComponent<AudioSource>().Stop();
       

        GameObject.Find("dhools (2)").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2.7f);
        GameObject.Find("dhools (2)").GetComponent<AudioSource>().Stop();
        GameObject.Find("dhools (3)").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("dhools (3)").GetComponent<AudioSource>().Stop();
        GameObject.Find("dhools (4)").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("dhools (4)").GetComponent<AudioSource>().Stop();
        GameObject.Find("dhools").GetComponent<AudioSource>().Play();
        GameObject.Find("sikh").GetComponent<Animator>().enabled = true;
        // pingPong moves sikh between its start and the target, and tilts it to z 5 degrees and
        // back, every 0.5 s with no end.
        iTween.MoveTo(GameObject.Find("sikh"), iTween.Hash("x", -2.628074f, "y", .28f, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("sikh"), iTween.Hash("z", 5d, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1.2f);
        GameObject.Find("sikhni").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("sikhni"), iTween.Hash("x", 2.4f, "y", -.75f, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("sikhni"), iTween.Hash("z", 5d, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));


        yield return new WaitForSeconds(4.6f);


        // nextBtn reaches local (0, -0.5) 2.7 s later, about 26.1 s after the coroutine starts.
        iTween.MoveTo(GameObject.Find("nextBtn"), iTween.Hash("x", 0f , "y", -0.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
}
