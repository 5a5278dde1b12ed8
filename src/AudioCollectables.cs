using UnityEngine;
using System.Collections;

/// <summary>
/// Collectable that plays its sound, spawns an effect, and counts toward the score after the sound
/// ends.
/// </summary>
public class AudioCollectables : MonoBehaviour {
	public AudioClip sound;
	/// <summary>
	/// Static, so all collectables share one count; every Start resets it to 0.
	/// </summary>
	private static int colected = 0;
	public GameObject vfx_pixe;
	
	// Use this for initialization
	void Start () {
	GameEventManager.GameEnd += new GameEventManager.GameEvent(GameEnd);
	colected = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player" && !GameEventManager.gameOver  && !GameEventManager.liveOver){
		try{
			if(GameEventManager.sounds==true){
				audio.PlayOneShot(sound);
			}
		}catch{
		}
			// Hidden and no longer touched at once, but destroyed only after the sound, so
			// PlayOneShot on this object is not cut off.
			transform.renderer.enabled = false;
			transform.collider.enabled = false;
			GameObject pixe = Instantiate(vfx_pixe, transform.position, Quaternion.identity) as GameObject;
			// Waits 0.1 s less than the clip; a clip shorter than that gives a zero wait.
			yield return new WaitForSeconds(sound.length-.1f);
			Destroy(transform.gameObject);
			Destroy(pixe);
			colected++;
			GameEventManager.collectablesScore = colected;
			}
	}
	
	void GameEnd(){
		GameEventManager.gameOver = true ;
	}
}
