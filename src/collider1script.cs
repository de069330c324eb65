/*
 * Handles triggers for the dot and fur pieces. When an object tagged "dotss" enters, its sprite is
 * shown and its collider turned off, "dress" is scaled to 1 and the shared GameManager.Instance.ct
 * goes up by one. At exactly 125 the step ends: "next" moves into view, success effects play and
 * several tweens and sounds stop. Separately, when the object named furNc receives the object
 * named furN, the piece is hidden, the target sprite is shown and GameManager.Instance.counter
 * goes up by one. Start sets the main camera's aspect.
 */
using UnityEngine;

public class collider1script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Sets the main camera to a 3:2 aspect ratio whatever the screen size; each instance
		// writes the same value.
		Camera.main.aspect = 1.5f;
	}
	//To move the collider box on sprite
	void OnTriggerEnter(Collider other){
		Debug.Log("OnTriggerEnter"); //if there is a collision
		if (other.gameObject.transform.tag == "dotss") { //If the tag on collider box is dotss
            other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// Turning off the entered dot's collider stops that dot from triggering again, so each
			// dot adds at most one to ct.
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.ScaleTo (GameObject.Find ("dress"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.ct++;
			//Condition for collider tag 
			if (GameManager.Instance.ct == 125){
				// Slides "next" to local y 2.31 over one second.
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 2.31f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Fantasticjob").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("roll").GetComponent<Animator> ().enabled = false;
				// Destroys the Drag component on dress, then stops the iTween tweens on "4",
				// "wheel" and "machine" and two sounds.
				Destroy (GameObject.Find ("dress").GetComponent<Drag> ());
                iTween.Stop(GameObject.Find("4"));
                iTween.Stop(GameObject.Find("wheel"));
                iTween.Stop(GameObject.Find("machine"));
                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                GameObject.Find("particles").GetComponent<AudioSource>().Stop();

            }
		}
		//Condition for conmbination of fur with sprites
		if (gameObject.transform.name == "fur1c" && other.transform.name == "fur1") {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			// counter lives on GameManager.Instance, so it is shared by all the scripts and rises
			// once for each matched piece, because each piece's collider is then turned off.
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:" + gameObject);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// When the shared counter reaches 5, the collider1script on the object named "fur1c"
			// is disabled.
			if (GameManager.Instance.counter == 5) {
				GameObject.Find ("fur1c").GetComponent<collider1script> ().enabled = false;
			}
		}

		//Condition for conmbination of fur with sprites
		if (gameObject.transform.name == "fur2c" && other.transform.name == "fur2") {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:" + gameObject);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 5) {
				GameObject.Find ("fur1c").GetComponent<collider1script> ().enabled = false;
			}
		}

		//Condition for conmbination of fur with sprites
		if (gameObject.transform.name == "fur3c" && other.transform.name == "fur3") {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:" + gameObject);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 5) {
				GameObject.Find ("fur1c").GetComponent<collider1script> ().enabled = false;
			}
		}
		//Condition for conmbination of fur with sprites
		if (gameObject.transform.name == "fur4c" && other.transform.name == "fur4") {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:" + gameObject);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 5) {
				GameObject.Find ("fur1c").GetComponent<collider1script> ().enabled = false;
			}
		}
		//Condition for conmbination of fur with sprites
		if (gameObject.transform.name == "fur5c" && other.transform.name == "fur5") {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.counter += 1;
			Debug.Log ("gameObject:" + gameObject);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			if (GameManager.Instance.counter == 5) {
				GameObject.Find ("fur1c").GetComponent<collider1script> ().enabled = false;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
