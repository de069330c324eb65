/*
 * Button handlers that move the game forward. Each one tweens some on-screen objects into place,
 * stores the target in LoadingScene.SceneNumber and loads the scene named LoadingScene. Some
 * handlers mark objects with DontDestroyOnLoad so they carry into the next scene, and some write
 * GameManager.Instance.SceneNo after the load call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class NextScene : MonoBehaviour {
    
		public void OnClick2FarmingNextButton()
		{
			DontDestroyOnLoad (GameObject.Find ("BodyAndHen"));
			LoadingScene.SceneNumber = 3;
			SceneManager.LoadScene ("LoadingScene");
		}
	public void OnClick3LCDNextButton()
	{
		DontDestroyOnLoad(GameObject.Find("lcd"));
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -7.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .01));
		
		// When p matches CharactersCount, p is bumped before the Destroy call, so the matching
		// character's body is removed. For example, a CharactersCount of 2 destroys body3, and the
		// loop then carries on at p = 4.
		for (int p = 0; p <= 7; p++) { 
			if (GameManager.Instance .CharactersCount == p) { 
				p++;
				Destroy (GameObject.Find ("body"+p));
			}

		}
		iTween.MoveTo (GameObject.Find ("BodyAndHen"), iTween.Hash ("x",- 20.96f, "y",1.51, "easetype", iTween.EaseType.linear, "islocal",true, "speed", 400f));
		LoadingScene.SceneNumber = 4;
		// SceneManager.LoadScene finishes later in the frame, so the code after it still runs in
		// the current scene.
		SceneManager.LoadScene ("LoadingScene");
		
		// This removes whichever of body1 through body8 GameObject.Find still locates, p+1 naming
		// them 1 to 8.
		for (int p = 0; p <= 7; p++) { 
			
			Destroy (GameObject.Find ("body"+(p+1)));
		}
		
	}
	public void Scene3(){
		iTween.MoveTo (GameObject.Find ("BodyAndHen"), iTween.Hash ("x", -34.3f, "easetype", iTween.EaseType.linear, "speed", 400,"islocal",true));
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -7.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .01));
		
		LoadingScene.SceneNumber = 5;
		SceneManager.LoadScene ("LoadingScene");
	}
	public void Scene4(){
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -7.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .01));
		iTween.MoveTo (GameObject.Find ("Weared"), iTween.Hash ("x", -10, "easetype", iTween.EaseType.linear, "time", .01));
		
		LoadingScene.SceneNumber = 6;
		SceneManager.LoadScene ("LoadingScene");
	}
	public void Scene3Pressing()
	{
		
		
	}
	public void Scene5(){
		iTween.MoveTo (GameObject.Find ("dress_1"), iTween.Hash("x", -7.57f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -6.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .05));
		LoadingScene.SceneNumber = 12;
		SceneManager.LoadScene ("LoadingScene");
		// The value is still recorded because the scene switch has not happened yet at this point.
		GameManager.Instance.SceneNo = 6;
	}
	public void Scene66()	{
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -6.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .05));
		iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", -7.57f, "time", 0.01f, "islocal",true, "easetype", iTween.EaseType.linear));
		LoadingScene.SceneNumber = 13;
		SceneManager.LoadScene ("LoadingScene");
	}
	public void Scene77(){
		iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", -7.57f, "time", 0.01f, "islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -6.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .05));
		// BodyAndHen is kept alive so it carries over into scene 11.
		DontDestroyOnLoad (GameObject.Find ("BodyAndHen"));

		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene ("LoadingScene");
		GameManager.Instance.SceneNo = 5;

	}
	public void Scene8()
	{
		iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", -7.57f, "time", 0.01f, "islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("lcd"), iTween.Hash ("x", -6.84, "y", 2.68, "easetype", iTween.EaseType.linear, "time", .05));
		LoadingScene.SceneNumber = 14;
		SceneManager.LoadScene ("LoadingScene");

		GameManager.Instance.SceneNo = 9;

	}


}
