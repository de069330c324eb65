/*
 * Runs a two-sided kite picking screen. An intro coroutine animates two panels and then starts
 * bobbing arrows. Numbered public methods each show one kite from a side's array, save its 1-based
 * number to PlayerPrefs and write shared GameManager fields. Each side's progress lives in
 * nextButtonindian or nextButtonpaki, and Update reads both every frame: a side at 1 gets its
 * confirm button re-enabled, and once both sides are at 2 the next button slides in. Every effect
 * and sound is looked up by name with GameObject.Find, so each named object must exist or
 * GetComponent throws NullReferenceException.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime.TileMap;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class KitesSelection : MonoBehaviour
{
    /// <summary>
    /// Turned on when a kite on that side is chosen, and turned off again by that side's confirm
    /// coroutine.
    /// </summary>
    public GameObject glowindian;
    public GameObject glowpaki;
    /// <summary>
    /// These arrows are only ever hidden, by the confirm coroutines.
    /// </summary>
    public GameObject arrowindian;
    public GameObject arrowpaki;
    /// <summary>
    /// A method numbered n shows index n-1, so each array needs ten entries for the tenth method. A
    /// shorter array throws IndexOutOfRangeException after the loop has already hidden every kite.
    /// </summary>
    public GameObject[] IndianKites;
    public GameObject[] PakistanKites;
    /// <summary>
    /// Per-side progress: 0 (default) means nothing chosen, 1 means a kite is chosen, and 2 means
    /// the side is confirmed.
    /// </summary>
    public int nextButtonindian;
    public int nextButtonpaki;
   

  
   void Start()
    {
        DorbeVan.HideAddBanner();
        // Fixes the camera's width-to-height ratio at 1.5 (3:2), whatever the screen shape.
        Camera.main.aspect = 1.5f;
        Destroy(GameObject.Find("Loaded"));
        // The intro runs as a coroutine, so Start returns at once and Update already runs during
        // the intro.
        StartCoroutine(StartAction());
   

      }
	
	// Update is called once per frame
	void Update()
    {
        // Unity also raises Escape for the Android back button, and this leaves straight for the
        // Main scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Main");
        }

        // While a side stays at 1, its button is looked up and enabled every frame. Moving to 2
        // ends this, so the confirm coroutine's disabling of the button sticks.
        if (nextButtonindian == 1)
        {
            GameObject.Find("btnindian").GetComponent<tk2dButton>().enabled = true;
        }
        if (nextButtonpaki == 1)
        {
            GameObject.Find("btnpakistani").GetComponent<tk2dButton>().enabled = true;
        }
        // This holds only after both sides are confirmed. A fresh MoveTo toward local y 6.97 over
        // 2.7 s is issued every frame while it holds.
        if (nextButtonindian == 2 && nextButtonpaki == 2)
        {
            iTween.MoveTo(GameObject.Find("nextBtn"), iTween.Hash("y", 6.97f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
    }
     /// <summary>
     /// Timeline from scene start: effects fire at 2.7 s and the panels rise; at 5.4 s they return;
     /// at 8.3 s (2.7+2.7+2.9) the scroll sound stops, the effects fire again and the arrows start
     /// bobbing.
     /// </summary>
     IEnumerator StartAction()
    {
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("scrolls").GetComponent<AudioSource>().Play();
        // red_back rises to local y 8.52 and red_backp to 7.33 at the same time. The next wait
        // equals the 2.7 s tween time, so the rise finishes before the return begins.
        iTween.MoveTo(GameObject.Find("red_back"), iTween.Hash("y", 8.52f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("red_backp"), iTween.Hash("y", 7.33f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2.7f);
        iTween.MoveTo(GameObject.Find("red_backp"), iTween.Hash("y", .33f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("red_back"), iTween.Hash("y", 0.0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

        // 2.9 s is 0.2 s longer than the 2.7 s return tween, so the scroll sound stops just after
        // both panels have settled.
        yield return new WaitForSeconds(2.9f);
      

        GameObject.Find("scrolls").GetComponent<AudioSource>().Stop();
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

        // LoopType.loop sends each arrow back to its start and toward local y -0.46 every 0.5 s,
        // with no end.
        iTween.MoveTo(GameObject.Find("next-2"), iTween.Hash("y", -0.46f, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
        iTween.MoveTo(GameObject.Find("next-2 (1)"), iTween.Hash("y", -0.46f, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));

    }
    /// <summary>
    /// Each Selected_Kites_n hides every Indian kite and shows only index n-1, so exactly one is
    /// visible. It then saves n, lights the glow, sets the side's state to 1 and plays the click
    /// and effects. For example, Selected_Kites_5 shows index 4, saves 5, sets next to 2 and sets
    /// win to 1.
    /// </summary>
    public void Selected_Kites_1()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        // next groups the Indian picks: kites 1–3 set it to 1, kites 4–6 to 2 and kites 7–9 to 3.
        // Kite 10 does not write it.
        GameManager.Instance.next = 1;
        glowindian.SetActive(true);
        nextButtonindian=1;
        IndianKites[0].SetActive(true);
        // The stored value is 1-based: the kite at index 0 is saved as 1.
        PlayerPrefs.SetInt("IndianKites", 1);

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        // Only odd-numbered Indian picks set win to 1. A later even-numbered Pakistani pick
        // overwrites it with 2.
        GameManager.Instance.win = 1;

    }
    /// <summary>
    /// Unlike the odd-numbered picks, this leaves GameManager.Instance.win as it was.
    /// </summary>
    public void Selected_Kites_2()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 1;
        IndianKites[1].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 2);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    public void Selected_Kites_3()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 1;
        IndianKites[2].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 3);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();        
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 1;
    }
    /// <summary>
    /// Kites 4, 5 and 6 form the group that sets next to 2.
    /// </summary>
    public void Selected_Kites_4()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 2;
        IndianKites[3].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 4);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();        
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    public void Selected_Kites_5()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 2;
        IndianKites[4].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 5);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 1;
    }
    public void Selected_Kites_6()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 2;
        IndianKites[5].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 6);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    /// <summary>
    /// Kites 7, 8 and 9 form the group that sets next to 3.
    /// </summary>
    public void Selected_Kites_7()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 3;
        IndianKites[6].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 7);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 1;
    }
    public void Selected_Kites_8()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 3;
        IndianKites[7].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 8);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    public void Selected_Kites_9()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        GameManager.Instance.next = 3;
        IndianKites[8].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 9);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 1;
    }
    /// <summary>
    /// No write to next here, so it keeps the value from the previous Indian pick, or whatever it
    /// held before any pick.
    /// </summary>
    public void Selected_Kites_10()
    {
        for (int i = 0; i < IndianKites.Length; i++)
        {
            IndianKites[i].SetActive(false);
        }
        IndianKites[9].SetActive(true);
        PlayerPrefs.SetInt("IndianKites", 10);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
   

    /// <summary>
    /// Same pattern for the Pakistani side; the chosen kite's 1-based number is stored in the
    /// "PakistanKites" PlayerPref, as the Indian side stores its own in "IndianKites". Kites 2, 4,
    /// 6, 8 and 10 set win to 2, so the last side to pick such a kite decides win.
    /// </summary>
    public void Select_Kites_1()
    {
        // No Pakistani pick writes GameManager.Instance.next. Only that side's array, glow and
        // state change, plus win for the even-numbered kites.
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        // State 1 makes Update re-enable btnpakistani on every frame until the Pakistani confirm
        // coroutine sets 2.
        nextButtonpaki = 1;

        PakistanKites[0].SetActive(true);
      
        PlayerPrefs.SetInt("PakistanKites", 1);
        //Selection Sound
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        
    }
    public void Select_Kites_2()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[1].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 2);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 2;

    }
    /// <summary>
    /// Odd-numbered Pakistani picks write no GameManager field at all, so win keeps its earlier
    /// value.
    /// </summary>
    public void Select_Kites_3()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[2].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 3);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();


    }
    public void Select_Kites_4()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[3].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 4);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 2;
    }
    public void Select_Kites_5()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[4].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 5);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    public void Select_Kites_6()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[5].SetActive(true);

        PlayerPrefs.SetInt("PakistanKites", 6);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 2;
    }
    public void Select_Kites_7()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[6].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 7);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    public void Select_Kites_8()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[7].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 8);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.win = 2;

    }
    public void Select_Kites_9()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[8].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 9);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    /// <summary>
    /// Kite 10 shows the last of ten array entries, index 9.
    /// </summary>
    public void Select_Kites_10()
    {
        for (int i = 0; i < PakistanKites.Length; i++)
        {
            PakistanKites[i].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;

        PakistanKites[9].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 10);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

        GameManager.Instance.win = 2;
    }

    /// <summary>
    /// Confirms the Indian side after a 0.1 s delay. It does not check the state first, so running
    /// it before any pick moves the side straight from 0 to 2.
    /// </summary>
    IEnumerator Indian_Grid_Button()
    {
        yield return new WaitForSeconds(.1f);
        // Disabling btnindian holds because Update re-enables it only while nextButtonindian is 1,
        // and the next line makes it 2.
        GameObject.Find("btnindian").GetComponent<tk2dButton>().enabled = false;
        arrowindian.SetActive(false);
        glowindian.SetActive(false);
        // Once nextButtonpaki is also 2, Update starts sliding nextBtn in.
        nextButtonindian = 2;
        //Selection Sound
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }
    /// <summary>
    /// Mirror of the Indian confirm for btnpakistani, arrowpaki and glowpaki. It also moves
    /// nextButtonpaki to 2 whatever its earlier value.
    /// </summary>
    IEnumerator Pakistani_Grid_Button()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("btnpakistani").GetComponent<tk2dButton>().enabled = false;
        arrowpaki.SetActive(false);
        glowpaki.SetActive(false);
        nextButtonpaki = 2;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

    }

    public void next_Btn()
    {
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        // A static field keeps its value across SceneManager.LoadScene, so 17 is already set when
        // LoadingScene opens.
        LoadingScene.SceneNumber = 17;
        SceneManager.LoadScene("LoadingScene");
    }
}
