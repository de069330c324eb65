using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitPopUp : MonoBehaviour {

	public GameObject ExitPopBg;

	public GameObject playOfMainPage;
	public GameObject rateOfMainPage;
	public GameObject moreFunOfMainPage;
    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;

    public string RateUs_Android;
    public string MoreFun_Android;
    public string RateUs_iOS;
    public string MoreFun_iOS;

    public Color[] arrayOfColors = new Color[7];

    // Use this for initialization
    void Start () {
		ExitPopBg.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.Escape) && ExitPopBg.activeSelf == false) {
            ExitPopBg.GetComponent<UnityEngine.UI.Image>().color = arrayOfColors[UnityEngine.Random.Range(0,arrayOfColors.Length)];
			Debug.Log ("Exit Button Pressed");
			ExitPopBg.SetActive (true);

			if (playOfMainPage != null) {
                playOfMainPage.SetActive(false);
            }
			if (rateOfMainPage != null) {
                rateOfMainPage.SetActive(false);
            }
			if (moreFunOfMainPage != null) {
                moreFunOfMainPage.SetActive(false);
            }
        }
    }

	public void YesButton() {
        buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.Quit();
	}

	public void NoButton() {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        ExitPopBg.GetComponent<UnityEngine.UI.Image>().color = Color.white;
        ExitPopBg.SetActive(false);

		if (playOfMainPage != null) {
            playOfMainPage.SetActive(true);
        }
		if (rateOfMainPage != null) {
            rateOfMainPage.SetActive(true);
        }
		if (moreFunOfMainPage != null) {
            moreFunOfMainPage.SetActive(true);
        }
    }

	public void rateButton() {
        buttonAudioSource.PlayOneShot(buttonClickSound);

#if UNITY_ANDROID && !UNITY_EDITOR
        Application.OpenURL(RateUs_Android);
#elif UNITY_IOS
            Application.OpenURL(RateUs_iOS);
#endif
    }

    public void moreFunButton() {
        buttonAudioSource.PlayOneShot(buttonClickSound);

#if UNITY_ANDROID && !UNITY_EDITOR
        Application.OpenURL(MoreFun_Android);
#elif UNITY_IOS
            Application.OpenURL(MoreFun_iOS);
#endif
    }
}
