/*
 * Loops the "run" animation from Start, then records level index 0 and starts a coroutine that
 * waits ten seconds.
 */
using UnityEngine;
using System.Collections;

public class loadingMowgli : MonoBehaviour {

    int level;
    // Use this for initialization
	void Start () {
		playanimation();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void playanimation()
    {
        animation.Stop();
        // The wrap mode is set before Play so the clip repeats instead of ending after one pass.
        animation["run"].wrapMode = WrapMode.Loop;
        animation.Play("run");
        startLoading(0);
    }

    public void startLoading(int levelIndex)
    {
        level = levelIndex;
        try
        {
            StartCoroutine(waiting(10));
        }
        catch { }
    }

    /// <summary>
    /// Yields once for waitTime seconds, then ends.
    /// </summary>
    public IEnumerator waiting(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
    }

   
}
