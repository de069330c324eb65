using UnityEngine;

public class trigger1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
       /// <summary>
       /// Shows "dotss" dots without counting them or disabling their colliders.
       /// </summary>
       void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.transform.tag =="dotss")
        {
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }  

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
