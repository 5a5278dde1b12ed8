/*
 * Logs a console message whenever any camera starts rendering this object.
 */
using UnityEngine;

public class barPosition : MonoBehaviour 
{

    void Start()
    {

    }
    
    void Update()
    {
       
    
    }
    
    void OnBecameVisible()
    {
       print ("visiblellel");
    
    }
}//EOC
