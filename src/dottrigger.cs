using UnityEngine;

public class dottrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
       /// <summary>
       /// Hides any sprite tagged "DROP" that enters this trigger. Its collider stays enabled.
       /// </summary>
       void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.transform.tag =="DROP")
        {
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }  

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
