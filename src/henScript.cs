using UnityEngine;

/// <summary>
/// Forces a 3:2 camera aspect before showing the hen, whatever the device screen shape is.
/// </summary>
public class henScript : MonoBehaviour 
{

	public GameObject hen;
	// Use this for initialization
	void Start () 
	{

		Camera.main.aspect = 1.5f;

		hen.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
