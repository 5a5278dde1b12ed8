/*
 * Shows coroutine timing: the two prints in startWaitAndPrint report the same time, and the
 * WaitAndPrint line appears about 0.1 seconds later.
 */
using System.Collections;
using UnityEngine;

public class testCo : MonoBehaviour
{


    
    // Use this for initialization
    void Start()
    {
        startWaitAndPrint();
    }
    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(0.1f);
        print("WaitAndPrint " + Time.time);
    }

    void startWaitAndPrint()
    {
        print("Starting " + Time.time);
        StartCoroutine(WaitAndPrint(2.0f));
        print("Before WaitAndPrint Finishes " + Time.time);
    }
}
