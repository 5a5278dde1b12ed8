using UnityEngine;

public class sherkhansoundtrigger : MonoBehaviour {




	public AudioClip sound;
	// Use this for initialization
	void Start () {
			
	}
	void OnTriggerEnter(Collider other)
	{

        // Plays for any collider entering, with no tag check, and only while sounds are enabled.
        if (GameEventManager.sounds)
        {
            audio.PlayOneShot(sound);
        }
	}
	// Update is called once per frame
	void Update () {
		
	}

	
}
