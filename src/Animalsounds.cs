/*
 * Plays one animal's sounds through the AudioSource on this object, but only while
 * GameEventManager.sounds is true. visiblesound plays when its renderer comes into view, hitsound
 * when the Player touches it, and clips passed to playsound on request. Pause and resume events
 * set pause, and Update re-applies the matching volume every frame.
 */
using UnityEngine;

public class Animalsounds : MonoBehaviour {
	public AudioClip hitsound;
	public AudioClip visiblesound;
	
	public AudioClip animalattack;
	public bool pause;
	// Use this for initialization
	void Start () {
		pause = false;
		GameEventManager.GamePause += new GameEventManager.GameEvent(GamePause);
		GameEventManager.GameResume += new GameEventManager.GameEvent(GameResume);
	}

	void OnDestroy () {
		GameEventManager.GamePause -= new GameEventManager.GameEvent(GamePause);
		GameEventManager.GameResume -= new GameEventManager.GameEvent(GameResume);
	}
	
	// Update is called once per frame
	void Update () {
		if(pause){
			transform.audio.volume = 0;
		}else{
			transform.audio.volume = 1;
		}
	
	}
	/// <summary>
	/// Returns the ancestor just below the scene root; here it only feeds the debug print.
	/// </summary>
	Transform getParent(Transform child){
		Transform par=child;
		while (child.parent != null)
			{
				par = child;
				child = child.parent;
			}
		return par;
	}
	
	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player" && GameEventManager.sounds==true){
			transform.audio.loop = false;
			transform.audio.clip = hitsound;
			transform.audio.Play();
			
		}
	}
	void OnBecameVisible() {
		if(GameEventManager.sounds==true){
		transform.audio.clip = visiblesound;
		transform.audio.Play();	
		}
	}
	
	void OnBecameInvisible() {
		print("==>>?? "+getParent(transform));
		transform.audio.Stop();	
			
	}
	public void playsound(AudioClip snd){
		try{
			if(GameEventManager.sounds==true){
				audio.PlayOneShot(snd);
			}
		}catch{
		}
	}
	
	/// <summary>
	/// Any exception while setting the volume is swallowed; Update sets the same volume on the next
	/// frame.
	/// </summary>
	void GamePause(){
		pause = true;
		try{
			transform.audio.volume = 0f;
		}catch{
		}
	}
	void GameResume(){
		pause = false;
		try{
			transform.audio.volume = 1f;
		}catch{
		}
	}
}
