using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen. The scene before it sets SceneNumber and loads "LoadingScene"; this fills
/// the bar over about 5 s and then loads build index SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public Image LoadingBar;
	float LoadingTime;
	bool loaded;
	public static int SceneNumber = 0;

	void Start () {
		LoadingBar.fillAmount = 0;
		// Fill rate per second, as in LoadingMatching.
		LoadingTime = 0.2f;
		loaded = false;
	}

	void Update () {
		if (LoadingBar.fillAmount < 1)
		{
			LoadingBar.fillAmount += LoadingTime * Time.deltaTime;
		}
		// fillAmount is clamped to 1, so the bar ends exactly full; the scene loads once.
		else if (!loaded)
		{
			loaded = true;
			SceneManager.LoadScene(SceneNumber);
		}
	}
}
