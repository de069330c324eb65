/*
 * Handles the trigger on the object named bag-back. When the object named cakelast enters, it
 * switches off cakelast's collider and hides tag20. After one second it plays a sound, bounces
 * next2 into view, and starts four particle effects along with their sound.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class collision : MonoBehaviour {
	/// <summary>
	/// Unity can run OnTriggerEnter as a coroutine, so the waits delay the effects without stalling
	/// the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
		if (this.gameObject.transform.name == "bag-back" && (other.gameObject).name == "cakelast")
		{

			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("tag20").GetComponent<SpriteRenderer> ().enabled =false;
			yield return new WaitForSeconds (1);
			GameObject.Find ("happy").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("next2"), iTween.Hash ("y", -2.2f, "easetype", iTween.EaseType.easeOutBounce, "time", 1f));
			GameObject.Find ("particles (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud4").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud3").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1);
				}
	}
}	
