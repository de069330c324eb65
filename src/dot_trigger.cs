using UnityEngine;

/// <summary>
/// Makes any "dotss"-tagged sprite visible when touched. It never hides them again.
/// </summary>
public class dot_trigger : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.transform.tag == "dotss")
		{
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		}

	}
}
