/*
 * Destroys its own game object when GameEventManager raises GameRestart or GameResume. It
 * subscribes in Start and unsubscribes in OnDestroy, so a destroyed instance does not stay in the
 * event lists.
 */
using UnityEngine;

public class selfDestroyer : MonoBehaviour {

    // Use this for initialization
	void Start () {
        GameEventManager.GameRestart += GameRestart;
        GameEventManager.GameResume += GameResume;

	}
	void OnDestroy () {
        GameEventManager.GameRestart -= GameRestart;
        GameEventManager.GameResume -= GameResume;
	}
    void GameResume()
    {
        try
        {   Destroy(transform.gameObject);
        }
        catch { }

    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void GameRestart()
    {
        // The handlers are removed before Destroy; OnDestroy then removes them again, which does
        // nothing for delegates already removed.
        GameEventManager.GameRestart -= GameRestart;
        GameEventManager.GameResume -= GameResume;

        try
        {   Destroy(transform.gameObject);
        }
        catch { }
    }
}
