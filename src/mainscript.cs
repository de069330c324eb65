using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu. It slides in rate, more-games and play one second apart, then loops particles.
/// </summary>
public class mainscript : MonoBehaviour 
{
    // The background that play keeps across scene loads.
    static GameObject keptBackground;

    // Use this for initialization
    void Start () 
	{
        DorbeVan.ShowAddBanner(BannerAdPostion.TOP_LEFT);
        Camera.main.aspect = 1.5f;

        iTween.MoveTo(GameObject.Find("rateUs"), iTween.Hash("x", 0.83f, "easetype", iTween.EaseType.easeInBounce , "time" , 0.5f));
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("moreGames"), iTween.Hash("x", 2.83f, "easetype", iTween.EaseType.easeInBounce, "time" , 1f, "delay" , 1f  ));
        iTween.MoveTo(GameObject.Find("play"), iTween.Hash("y", -1.18f, "easetype", iTween.EaseType.easeInBounce, "time", 1f, "delay", 2f));

        StartCoroutine("ParticlesWorkingCo");
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    /// <summary>
    /// The click sound plays after LoadScene is requested. That works because the load takes effect
    /// at frame end.
    /// </summary>
    public void play()
    {
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Keeps this background object alive across the scene load, once: on a later visit the
        // kept copy stays and the menu's own copy is unloaded with the menu.
        if (keptBackground == null)
        {
            keptBackground = GameObject.Find("b.g56 (1)");
            DontDestroyOnLoad(keptBackground);
        }

    }

    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=com.example.kite.flying.fighting");
    }

    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Game%20House&hl=en");
    }

    /// <summary>
    /// Loops forever every 4 s while the menu lives. Nothing stops it, and it ends when the scene
    /// unloads.
    /// </summary>
    IEnumerator ParticlesWorkingCo()
    {

        GameObject.Find("click").GetComponent<AudioSource>().Play();



        SharedClass1.SharedClass.particles("GudP1","GudP2","GudP3");

        yield return new WaitForSeconds (2f);

        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds (2f);

        StartCoroutine("ParticlesWorkingCo");
    }
}
