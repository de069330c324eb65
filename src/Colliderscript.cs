/*
 * Reacts to trigger contacts on the object it is attached to and drives three kinds of puzzle
 * progress through shared counters on GameManager.Instance. Objects tagged DROP are only revealed.
 * Objects tagged dotss are revealed and counted once each in ct, and the 107th counted hit ends
 * the stage: it stops motion, sound and dragging and brings in the "next" object. When this object
 * is one of the slots fur1c to fur4c and the touching object has the matching name, the piece is
 * hidden, the slot is shown and the shared counter goes up.
 */
using UnityEngine;

public class Colliderscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider other)
	
	{

		Debug.Log ("OnTriggerEnter");
		// The blocks below are separate ifs, not else-ifs, so one contact runs every block whose
		// tag or name test it passes.
		if (other.gameObject.transform.tag == "DROP") {
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;		
		}
		if (other.gameObject.transform.tag == "dotss") {
			other.gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			// Turning off this dot's BoxCollider keeps it from triggering again, so each dot adds
			// to ct at most once.
			other.gameObject.GetComponent <BoxCollider> ().enabled = false;
			iTween.ScaleTo(GameObject.Find ("dress"), iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.ct++;
			// This is an exact equality test, so the finishing steps run only on the hit that
			// takes ct from 106 to 107 and not on any later hit.
			if (GameManager.Instance.ct == 107) {
				iTween.MoveTo(GameObject.Find ("next"), iTween.Hash ("y", 2.31f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find ("spi").GetComponent <ParticleSystem>().Play ();
				GameObject.Find ("machinesound").GetComponent <AudioSource>().Stop ();
				GameObject.Find ("particles").GetComponent <AudioSource>().Stop ();
				GameObject.Find ("roll").GetComponent <Animator>().enabled = false;
				GameObject.Find ("Fantasticjob").GetComponent <AudioSource>().Play ();
				// Removing the Drag component from "dress" stops it being dragged for the rest of
				// the scene.
				Destroy (GameObject.Find ("dress").GetComponent <Drag> ());
				iTween.Stop (GameObject.Find ("4"));
				iTween.Stop (GameObject.Find ("wheel"));
				iTween.Stop (GameObject.Find ("machine"));
			}  

		}
		// Both names must match: this object must be slot fur1c and the other must be piece fur1.
		// The next three blocks do the same for slots 2 to 4.
		if (gameObject.transform.name == "fur1c" && other.transform.name == "fur1") {
			GameObject.Find ("spi").GetComponent <ParticleSystem>().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:"+ gameObject);
			other.gameObject.GetComponent <BoxCollider> ().enabled = false;
			other.gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			// All four slot pairs share this counter, so the test passes when the fourth matched
			// piece lands, in whichever slot. Only the script on fur1c is disabled here.
			if (GameManager.Instance.counter == 4) {
				GameObject.Find ("fur1c").GetComponent <Colliderscript> ().enabled = false;
			}
		}
		if (gameObject.transform.name == "fur2c" && other.transform.name == "fur2") {
			GameObject.Find ("spi").GetComponent <ParticleSystem>().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:"+ gameObject);
			other.gameObject.GetComponent <BoxCollider> ().enabled = false;
			other.gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 4) {
				GameObject.Find ("fur1c").GetComponent <Colliderscript> ().enabled = false;
			}
		}
		if (gameObject.transform.name == "fur3c" && other.transform.name == "fur3") {
			GameObject.Find ("spi").GetComponent <ParticleSystem>().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:"+ gameObject);
			other.gameObject.GetComponent <BoxCollider> ().enabled = false;
			other.gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 4) {
				GameObject.Find ("fur1c").GetComponent <Colliderscript> ().enabled = false;
			}
		}
		if (gameObject.transform.name == "fur4c" && other.transform.name == "fur4") {
			GameObject.Find ("spi").GetComponent <ParticleSystem>().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:"+ gameObject);
			other.gameObject.GetComponent <BoxCollider> ().enabled = false;
			other.gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 4) {
				GameObject.Find ("fur1c").GetComponent <Colliderscript> ().enabled = false;
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
