/*
 * Chains three animations. box-pack slides in, and when it finishes the calculator slides in. When
 * that finishes, the hand sprite is shown. iTween calls the completion methods by name on this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class counter3Script : MonoBehaviour {
	IEnumerator Start () {
		iTween.MoveTo (GameObject.Find ("box-pack"), iTween.Hash ("x", -1.23, "easetype", "linear", "speed", 2f, "Oncomplete", "MoveCalculator", "OnCompleteTarget", this.gameObject));
		yield return new WaitForSeconds (2f);

	}
	void MoveCalculator()
	{
		iTween.MoveTo (GameObject.Find ("Calculator"), iTween.Hash ("x",-3.48, "easetype", "linear", "speed", 2f, "Oncomplete", "ShowHand", "OnCompleteTarget", gameObject));
	}
	void ShowHand()
	{
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled =true;
	}

}
