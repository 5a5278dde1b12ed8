using UnityEngine;

public class introTrigger : MonoBehaviour {


    bool playing;
    // Use this for initialization
    void Start () {
        animation.Play();
	}
	
    /// <summary>
    /// Plays the animation again each time a camera starts rendering the object.
    /// </summary>
    void OnBecameVisible()
    {
        animation.Play();
    }
	// Update is called once per frame
	void Update () {
        // Loads scene index 4 only when an animation that was seen playing has since stopped. The
        // order of these checks makes the load happen once per play.
        if (!animation.isPlaying && playing)
        {
            Application.LoadLevel(4);
            playing = false;
        }
        if (animation.isPlaying)
        {
            playing = true;
        }
	}
}
