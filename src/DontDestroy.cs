/*
 * Keeps its game object alive across scene loads, starting from its first frame.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	
	void Start () {
		DontDestroyOnLoad (this.gameObject);
	}
	
	void Update () {
		
	}
}
