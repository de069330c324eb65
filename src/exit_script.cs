/*
 * Runs the exit dialog. Pressing Escape shows the exit panel and disables the play, rate and more
 * buttons. The dialog's buttons then call exit_btns with a number to report the choice.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class exit_script : MonoBehaviour {
	public GameObject exit;
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so this block repeats each frame, with
		// the same result each time.
		if(Input.GetKey(KeyCode.Escape))
		{
			exit.SetActive(true);
			GameObject.Find ("play").GetComponent<Button> ().enabled =false;
			GameObject.Find ("rateus").GetComponent<Button> ().enabled =false;
			GameObject.Find ("more").GetComponent<Button> ().enabled =false;
		}

	}
	public  void exit_btns (int btn)
	{
		// Choices 1 and 4 open store pages, 2 quits, and 3 hides the panel and re-enables the
		// three menu buttons. Any other number does nothing.
		switch(btn)
		{
		case 1:
			Debug.Log ("rate");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.weddingtailorfashion");
			break;
		case 2:
			Debug.Log ("no");
			Application.Quit ();
			break;
		case 3:
			Debug.Log ("nthng");
			exit.SetActive(false);
			GameObject.Find ("play").GetComponent<Button> ().enabled =true;
			GameObject.Find ("rateus").GetComponent<Button> ().enabled =true;
			GameObject.Find ("more").GetComponent<Button> ().enabled =true;
			break;
		case 4:
			Debug.Log ("more");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
			break;

		}

	}
}
