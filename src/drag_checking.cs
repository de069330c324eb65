/*
 * Runs the needle animation and machine sound only while the mouse button is held on the object
 * named dress_1: pressing starts both and releasing stops them.
 */
using UnityEngine;
using solberel_namespace;

public class drag_checking : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown()
	{
		if (gameObject.transform.name == "dress_1") 
		{
			
			
			
			SolbeRel.enable_animator ("needal");
			SolbeRel.play_sound ("machine_sound");
			
		}

	}

	void OnMouseUp()
	{
		if (gameObject.transform.name == "dress_1") 
		{
			
			
			
			SolbeRel.disable_animator ("needal");
			SolbeRel.stop_sound ("machine_sound");
			
		}
	}
}
