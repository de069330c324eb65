using UnityEngine;

public class Hen_Measurement_4 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Copies world position; Find only sees active objects, so both must be active at Start.
        GameObject.Find("hen_load body").transform.position = GameObject.Find("hen").transform.position;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
