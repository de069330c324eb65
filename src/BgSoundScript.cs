using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object across scene loads so it is not removed with the scene that created
		// it.
		DontDestroyOnLoad(this.gameObject); 
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
