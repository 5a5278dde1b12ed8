/*
 * Shows the jump and slide instructions the first time the player enters this trigger while no
 * profile exists. On entry it marks the profile as created, pauses the game through
 * GameEventManager and the player's charController, and stops the player's animation. A coroutine
 * then blinks the hints until GameEventManager.firstJump becomes true from outside this class,
 * then hides the hints and resumes the game.
 */
using System.Collections;
using UnityEngine;

public class instructtrigger : MonoBehaviour
{

    /// <summary>
    /// Stops a second entry into this same trigger; isProfileCreated stops the instructions for the
    /// rest of the game.
    /// </summary>
    bool startInstruct;
    GameObject players;

    // Use this for initialization
    void Start()
    {
        startInstruct = false;
        // Cached for InstructPause, so a Player-tagged object must exist when Start runs.
        players = GameObject.FindWithTag("Player");        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {   if (other.transform.tag == "Player" && GameEventManager.isProfileCreated == false && startInstruct == false)
      {
          // Cleared before the coroutine starts because it is the coroutine's only exit condition.
          GameEventManager.firstJump = false;
          GameEventManager.isProfileCreated = true;
            startInstruct = true;
            GameEventManager.TriggerInstructPause();
            InstructPause();
            other.transform.GetComponent<charController>().inPause = true;
            GameObject.Find("instructions").transform.FindChild("jump").transform.gameObject.active = true;
            GameObject.Find("instructions").transform.FindChild("slide").transform.gameObject.active = true;
            GameObject.Find("instructions").transform.FindChild("ok").transform.gameObject.active = true;
            StartCoroutine(blinkwait(5)); 
       }
    }

    IEnumerator blinkwait(float times)
    {
        // Each pass hides the hints for 0.2 seconds and shows them for 0.5, a 0.7 second blink,
        // until firstJump is true.
        while (GameEventManager.firstJump == false)
        {
            GameObject.Find("instructions").transform.FindChild("jump").transform.gameObject.active = false;
            GameObject.Find("instructions").transform.FindChild("slide").transform.gameObject.active = false;
            yield return new WaitForSeconds(.2f);

            GameObject.Find("instructions").transform.FindChild("jump").transform.gameObject.active = true;
            GameObject.Find("instructions").transform.FindChild("slide").transform.gameObject.active = true;
            yield return new WaitForSeconds(0.5f);
            times--;
        }
        GameObject.Find("instructions").transform.FindChild("jump").transform.gameObject.active = false;
        GameObject.Find("instructions").transform.FindChild("slide").transform.gameObject.active = false;
        GameObject.Find("instructions").transform.FindChild("ok").transform.gameObject.active = false;
        GameEventManager.TriggerInstructResume();
        // The player is looked up again by tag to undo the inPause set on entry.
        GameObject.FindGameObjectWithTag("Player").transform.GetComponent<charController>().inPause = false;
    }

    void InstructPause()
    {
        // Stops every animation playing on the cached player object.
        players.animation.Stop();
    }
}
