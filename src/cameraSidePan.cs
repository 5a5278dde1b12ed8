/*
 * Receives collision callbacks but leaves them and its per-frame update empty.
 */
using UnityEngine;

public class cameraSidePan : MonoBehaviour 
{
    void Start()
    {

    }


    void Update()
    {


    }

    void OnCollisionEnter(Collision collision)
    {

    }
}//EOC
