using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime.TileMap;

/// <summary>
/// The sound plays only while the primary button or touch is held, stopping on release.
/// </summary>
public class NewBehaviourScript : MonoBehaviour
{
    public AudioSource sound;
    // Use this for initialization
    void Start () 
    {
      
    }
	
	// Update is called once per frame
	void Update () 
    {
        if(Input.GetMouseButtonDown(0))
        {
            sound.Play();
        }
        else if(Input.GetMouseButtonUp(0))
        {
            sound.Stop(); 
        }
	}
}
