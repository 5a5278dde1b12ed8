using UnityEngine;

public class DeathboxSounds: MonoBehaviour {
	public AudioClip deathsound;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		// Plays only while sounds are switched on in the shared game state.
		if(((other.transform.tag).Equals("Player"))&&GameEventManager.sounds){
		audio.PlayOneShot(deathsound);
		}
	
	}

}
