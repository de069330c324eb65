/*
 * Plays a particle burst and a sound when a trigger collider touches any of six objects matched by
 * exact name. The touched object's BoxCollider is switched off first, so each of those objects
 * sets off the effects only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class CompetitionSceneCollider : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {

	}

    // Update is called once per frame
    void Update()
    {

    }

   
    
    void OnTriggerEnter(Collider other)
    {
        // Logs on every trigger entry, whether or not the name matches.
        Debug.Log("Collider");
        if (other.gameObject.name == "threadsp" || other.gameObject.name == "threads (2)p" || other.gameObject.name == "threads (3)p" ||
            other.gameObject.name == "threads (4)p" || other.gameObject.name == "threads (5)p" ||
            other.gameObject.name == "threads (6)p"

           )
        {
            // Disabling the other object's BoxCollider stops that same object from entering the
            // trigger again.
            other.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
           
        }
    }

}
