/*
 * Drives a matching screen: a bar fills over about five seconds, then reveals a match percentage
 * and plays sounds chosen by that percentage, and a particle effect starts and keeps repeating.
 * Awake builds the percentage as the sum of four GameManager values, and Start then resets the bar
 * and logs it. Update acts only when the sum is exactly 0, 25, 50, 75 or 100. The reveal in each
 * branch runs once, because the bar stops growing after it reaches 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingMatching : MonoBehaviour {

	public Image LoadingBar;
	float LoadingTime;
	bool barFilled;
	public Text percentageText;
	bool interstitialLoaded;
	public static int SceneNumber = 0, loadNumber = 0;

	private void Awake()
	{
		#region LoadingTextFinal
		GameManager.Instance.loadingTextFinal11 = GameManager.Instance.textDress + GameManager.Instance.textpocket + GameManager.Instance.TextTextures + GameManager.Instance.Textcolor;
		
		#endregion
	}

	void Start () {
			// Forces a 3:2 aspect ratio on the main camera, whatever the screen shape.
			Camera.main.aspect = 1.5f;
			LoadingBar.fillAmount = 0;
			// This is the fill rate per second: at 0.2 the bar goes from 0 to 1 in 1 / 0.2 = 5
			// seconds, whatever the frame rate.
			LoadingTime = 0.2f;
			barFilled = false;
			interstitialLoaded = false;

		Debug.Log( "" + GameManager.Instance.loadingTextFinal11);
	}

	void Update () {

		// For any other sum the bar stays empty and nothing is revealed.
		if (GameManager .Instance .loadingTextFinal11 == 0)
		{
			Debug.Log("11");
			if (LoadingBar.fillAmount < 1)
			{
				LoadingBar.fillAmount += LoadingTime * Time.deltaTime;

				// Image.fillAmount is clamped to the range 0 to 1, so the last step lands exactly
				// on 1 and this test passes once; after that the outer check stops further
				// updates.
				if (LoadingBar.fillAmount == 1)
				{
					GameObject.Find("Matching1").GetComponent<Text>().enabled = false;
					GameObject.Find("Matched").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageSign").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageText").GetComponent<Text>().enabled = true;

					// The format shows the value with no decimals, so 25 becomes "25".
					percentageText.text = GameManager.Instance.loadingTextFinal11.ToString("f0");
					// A sum of 0 gets particles but no sound. Coroutines are started by name here,
					// so each string must match its method name.
					StartCoroutine("ParticlesWorkingCo");


				}
			}

		} else if (GameManager.Instance.loadingTextFinal11 == 25)
			{
			if (LoadingBar.fillAmount < 1)
			{
				LoadingBar.fillAmount += LoadingTime * Time.deltaTime;

				if (LoadingBar.fillAmount == 1)
				{
					GameObject.Find("Matching1").GetComponent<Text>().enabled = false;
					GameObject.Find("Matched").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageSign").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageText").GetComponent<Text>().enabled = true;

					percentageText.text = GameManager.Instance.loadingTextFinal11.ToString("f0");

					// Only a sum of 25 plays the losing sounds; 50, 75 and 100 play the winning
					// ones.
					StartCoroutine("SoundLost");

					StartCoroutine("ParticlesWorkingCo");


				}
			}

		}
		else if (GameManager.Instance.loadingTextFinal11 == 50)
		{
			if (LoadingBar.fillAmount < 1)
			{
				LoadingBar.fillAmount += LoadingTime * Time.deltaTime;

				if (LoadingBar.fillAmount == 1)
				{
					GameObject.Find("Matching1").GetComponent<Text>().enabled = false;
					GameObject.Find("Matched").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageSign").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageText").GetComponent<Text>().enabled = true;

					percentageText.text = GameManager.Instance.loadingTextFinal11.ToString("f0");

					StartCoroutine("ParticlesWorkingCo");

					StartCoroutine("SoundWin");


				}
			}

		}
		else if (GameManager.Instance.loadingTextFinal11 == 75)
		{
			if (LoadingBar.fillAmount < 1)
			{
				LoadingBar.fillAmount += LoadingTime * Time.deltaTime;

				if (LoadingBar.fillAmount == 1)
				{
					GameObject.Find("Matching1").GetComponent<Text>().enabled = false;
					GameObject.Find("Matched").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageSign").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageText").GetComponent<Text>().enabled = true;

					percentageText.text = GameManager.Instance.loadingTextFinal11.ToString("f0");

					StartCoroutine("ParticlesWorkingCo");

					StartCoroutine("SoundWin");


				}
			}

		}
		else if (GameManager.Instance.loadingTextFinal11 == 100)
		{
			if (LoadingBar.fillAmount < 1)
			{
				LoadingBar.fillAmount += LoadingTime * Time.deltaTime;

				if (LoadingBar.fillAmount == 1)
				{
					GameObject.Find("Matching1").GetComponent<Text>().enabled = false;
					GameObject.Find("Matched").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageSign").GetComponent<Text>().enabled = true;
					GameObject.Find("percentageText").GetComponent<Text>().enabled = true;

					percentageText.text = GameManager.Instance.loadingTextFinal11.ToString("f0");

					StartCoroutine("ParticlesWorkingCo");

					StartCoroutine("SoundWin");


				}
			}
		}
	}

	/// <summary>
	/// Plays the celebrate clip, then the greater25 clip one second later.
	/// </summary>
	private IEnumerator SoundWin()
	{
		SharedClass1.SharedClass.AudioPlay("celebrate");
		
		yield return new WaitForSeconds(1);
		
		SharedClass1.SharedClass.AudioPlay("greater25");



	}

	private IEnumerator SoundLost()
	{
		

		SharedClass1.SharedClass.AudioPlay("lost");

		yield return new WaitForSeconds(1);

		SharedClass1.SharedClass.AudioPlay("less25");
	}

	/// <summary>
	/// Runs the three named particle effects and waits two seconds, then plays the completion
	/// particles and waits two more. It then bounces the nextScene object to y 0.07 over one second
	/// and starts itself again, so the cycle repeats about every four seconds.
	/// </summary>
	IEnumerator ParticlesWorkingCo()
	{

		SharedClass1.SharedClass.particles("GudP1", "GudP2", "GudP3");
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(2f);

		iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", 0.07, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));

		StartCoroutine("ParticlesWorkingCo");
	}

}
