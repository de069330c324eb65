/*
 * Opens the level-select screen with a bottom-right banner and a camera aspect of 1.5, and unlocks
 * one level button from the saved PlayerPrefs value levels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loaodLevelScript : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
	{
        DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_RIGHT);
        Camera.main.aspect = 1.5f;

        // Only the index equal to the saved value gets its Button enabled and its Image hidden; a
        // value outside 0 to 49 unlocks nothing.
        for (int i = 0; i <= 49; i++)
        {
            if (PlayerPrefs.GetInt("levels") == i)
            {
                GameObject.Find("Button (" + PlayerPrefs.GetInt("levels") + ")").GetComponent<Button>().enabled = true;
                GameObject.Find("Image (" + PlayerPrefs.GetInt("levels") + ")").GetComponent<Image>().enabled = false;

            }
        }

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void buttonClickLevel()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
    }

}
