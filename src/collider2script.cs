/*
 * Reacts to 3D trigger contacts on the object it sits on, through two independent checks in
 * OnTriggerEnter. A "dotss"-tagged collider is revealed and counted once in
 * GameManager.Instance.ct, and at exactly 137 the finishing effects play and the named machine
 * objects stop. When this object is one of fur1c to fur5c and its matching fur1 to fur5 enters,
 * that piece is hidden, this object's sprite is shown, and GameManager.Instance.counter goes up.
 * Both totals live in GameManager, so every instance of this script adds to the same counts.
 */
using UnityEngine;

public class collider2script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter");
        if(other.gameObject.transform.tag =="dotss")
        {
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // Turning off the dot's collider keeps it from entering again, so each dot adds one to
            // ct only once.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            // Every dot restarts the same one-second linear tween of "dress" toward a scale of 1
            // by 1, so later dots aim at the target already set.
            iTween.ScaleTo(GameObject.Find("dress"),iTween.Hash("x",1,"y",1,
            "time",1f,"easetype",iTween.EaseType.linear));



            GameManager.Instance.ct++;

            // The equality test fires the finish only on the step that makes ct exactly 137; later
            // increments do not repeat it.
            if(GameManager.Instance.ct==137)
            {
                // GameObject.Find returns null for a missing name, so each GetComponent or iTween
                // call on these lines needs that named object to be in the scene.
                iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",2.31f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
                GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Fantasticjob").GetComponent<AudioSource>().Play();
                GameObject.Find("roll").GetComponent<Animator>().enabled=false;

                Destroy(GameObject.Find("dress").GetComponent<Drag>());
                iTween.Stop(GameObject.Find("4"));
                iTween.Stop(GameObject.Find("wheel"));
                iTween.Stop(GameObject.Find("machine"));
                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                GameObject.Find("particles").GetComponent<AudioSource>().Stop();
            }
        }  

        // Each of the five blocks checks this object's own name and the entering piece's name, so
        // at most one block applies to a given contact.
        if(gameObject.transform.name=="fur1c" && other.transform.name=="fur1")
            {
                
                GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();

                GameManager.Instance.counter+=1;

                Debug.Log("gameObject:"+gameObject);
                // Hiding the piece and turning off its collider keeps it from counting twice
                // toward counter.
                other.gameObject.GetComponent<BoxCollider>().enabled=false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled=false;

                GetComponent<SpriteRenderer>().enabled = true;
                // Once counter reaches 5, the script on fur1c is turned off, whichever of the five
                // pairs made the fifth match.
                if(GameManager.Instance.counter==5)
                {
                    GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
                }
            }   



        if(gameObject.transform.name=="fur2c" && other.transform.name=="fur2")
            {
                GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();

                GameManager.Instance.counter+=1;

                Debug.Log("gameObject:"+gameObject);
                other.gameObject.GetComponent<BoxCollider>().enabled=false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled=false;

                GetComponent<SpriteRenderer>().enabled = true;
                if(GameManager.Instance.counter==5)
                {
                    GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
                }

            }     

        
                if(gameObject.transform.name=="fur3c" && other.transform.name=="fur3")
                    {
                        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();

                        GameManager.Instance.counter+=1;

                        Debug.Log("gameObject:"+gameObject);
                        other.gameObject.GetComponent<BoxCollider>().enabled=false;
                        other.gameObject.GetComponent<SpriteRenderer>().enabled=false;

                        GetComponent<SpriteRenderer>().enabled = true;
                        if(GameManager.Instance.counter==5)
                {
                    GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
                }

                    }     

                    if(gameObject.transform.name=="fur4c" && other.transform.name=="fur4")
                {
                    GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();

                        GameManager.Instance.counter+=1;

                        Debug.Log("gameObject:"+gameObject);
                        other.gameObject.GetComponent<BoxCollider>().enabled=false;
                        other.gameObject.GetComponent<SpriteRenderer>().enabled=false;

                        GetComponent<SpriteRenderer>().enabled = true;
                        if(GameManager.Instance.counter==5)
                {
                    GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
                }

                    }   

                
                        if(gameObject.transform.name=="fur5c" && other.transform.name=="fur5")
                            {
                                GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();

                                GameManager.Instance.counter+=1;

                                Debug.Log("gameObject:"+gameObject);
                                other.gameObject.GetComponent<BoxCollider>().enabled=false;
                                other.gameObject.GetComponent<SpriteRenderer>().enabled=false;

                                GetComponent<SpriteRenderer>().enabled = true;
                                if(GameManager.Instance.counter==5)
                {
                    GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
                }

                            }     

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
