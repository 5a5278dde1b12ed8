/*
 * Animates a three-dot loading indicator by switching the child objects dot1, dot2 and dot3 under
 * a "loading" object found by name. Start launches a coroutine that loops while loadanim is true.
 * Each pass hides all three dots, then turns them on one at a time at 0.15 second steps, so one
 * cycle lasts 0.6 seconds.
 */
using System.Collections;
using UnityEngine;

public class dotanim : MonoBehaviour {

    /// <summary>
    /// Loop condition for blinkwait; nothing in this class sets it to false, so the loop runs for
    /// as long as the coroutine does.
    /// </summary>
    bool loadanim;

    // Use this for initialization
    void Start () {
        StartCoroutine(blinkwait());
        // StartCoroutine runs blinkwait up to its first yield at once, and blinkwait sets this
        // flag itself first, so the flag is already true here.
        loadanim = true;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator blinkwait()
    {
        loadanim = true;
        while(loadanim)
        {
            // Every step looks the objects up again by name and path; a missing "loading" object
            // or dot child gives null here and ends the coroutine with an exception.
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot1").gameObject.active = false;
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot2").gameObject.active = false;
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot3").gameObject.active = false;
            yield return new WaitForSeconds(0.15f);
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot1").gameObject.active = true;
            yield return new WaitForSeconds(0.15f);
            // dot1 is set again though it is already on, so each step states the whole set of
            // visible dots.
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot1").gameObject.active = true;
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot2").gameObject.active = true;
            yield return new WaitForSeconds(0.15f);
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot1").gameObject.active = true;
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot2").gameObject.active = true;
            GameObject.Find("loading").transform.FindChild("loading").transform.FindChild("dot3").gameObject.active = true;
            yield return new WaitForSeconds(0.15f);
            print("howmuchhhhhhhhhhhhhhhhhhhhhhhhhh");

        }
    }
}
