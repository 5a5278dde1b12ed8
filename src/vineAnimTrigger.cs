/*
 * Attaches the player to a vine when the player enters this trigger, then swings the vine. On
 * entry it finds the vine's top-level object through getParent. It compares this object with the
 * shared previousvine to decide whether to clear the player's swingjump flag. If the player is
 * neither swinging nor swing-jumping, it sends applyVineSwing, parents the player to this
 * transform and sets trigger so Update rotates the vine. OnTriggerExit unparents the player.
 */
using UnityEngine;
using System;

public class vineAnimTrigger : MonoBehaviour {

    Transform rParent;
    public float smooth = 2f;    // The smooth value.
    public float tiltAngle = 30f;
	private float finalRotateZ = 40.0f;
    bool trigger;
    bool reached;

    Transform vineParent;
    /// <summary>
    /// Static, so all vine triggers share it: the string form of the last vine swung on. A
    /// different vine clears swingjump and the same vine does not.
    /// </summary>
    public static string previousvine;
    // Use this for initialization
    void Start() 
    {
       
    }
    public void animTrigger()
    {
        rParent = getParent(transform.parent);
    }
     void OnTriggerEnter (Collider collision) {

        GameObject playerhuman = collision.gameObject.transform.gameObject;
        if (playerhuman.tag == "Player")
        {
            vineParent = getParent(transform.parent).parent;
            // Concatenation turns the Transform into a string to compare with the stored one, so
            // two vines whose strings match count as the same vine.
            if(String.Empty + vineParent != vineAnimTrigger.previousvine )
            {
                playerhuman.transform.GetComponentInChildren<charController>().swingjump = false;
            }
            if (!playerhuman.transform.GetComponentInChildren<charController>().swinging && !playerhuman.transform.GetComponentInChildren<charController>().swingjump)
            {
                print(collision.transform + "---000---" + transform);
                playerhuman.transform.SendMessage("applyVineSwing", SendMessageOptions.DontRequireReceiver);
                trigger = true;
                // Parenting makes the player follow the vine's rotation until OnTriggerExit clears
                // it.
                playerhuman.transform.parent = transform;
                vineAnimTrigger.previousvine = String.Empty + vineParent;

                print(vineParent + "  " + transform);
               
            }
        }
	}

    void OnTriggerExit(Collider collision) {

        GameObject playerhuman = collision.gameObject.transform.gameObject;
        if (playerhuman.tag == "Player"){
            playerhuman.transform.parent = null;
            
        }
	}

	void Update() {

		if (trigger) {
            // With the default tiltAngle of 30 the target is 60 degrees about Z, and X stays 0.
            // Slerp by deltaTime*smooth moves a share of the remaining angle each frame, about
            // 3.3% at 60 fps with smooth 2, easing toward the target. trigger is never reset here,
            // so the vine is held there.
            float rotateZ = 2 * tiltAngle;
                
			float rotateX = 0f* tiltAngle;
			
			Quaternion target = Quaternion.Euler(rotateX, 0,rotateZ);
			
			vineParent.transform.rotation = Quaternion.Slerp(vineParent.transform.rotation, target, Time.deltaTime * smooth);
		}

       
 
    }

    /// <summary>
    /// Walks up to the scene root and returns the ancestor one level below it. For A (root), B, C,
    /// passing C returns B, so the .parent taken on entry gives A.
    /// </summary>
    Transform getParent(Transform child)
    {
        Transform ourParent = child;

        while (child.parent != null)
        {
            ourParent = child;
            child = child.parent;
        }
        return ourParent;
    
    }


}
