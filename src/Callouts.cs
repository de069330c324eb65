/*
 * Plays a one-off iTween slide on the object named "Callouts": up to local y 1, then, once that
 * 2.5-second move ends, up to local y 4.5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Callouts : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (startaction ());
	}

	// Update is called once per frame
	void Update ()
	{

	}

	 IEnumerator startaction ()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Callouts"), iTween.Hash ("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Matches the first tween's time, so the two moves run back to back.
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo (GameObject.Find ("Callouts"), iTween.Hash ("y", 4.5f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

	}

}
