/*
 * Makes the sphere collider a trigger, both at start and when reset in the editor, and prints each
 * collider that enters it.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(SphereCollider))]
public class Foot: MonoBehaviour {
	private float soundEffectPitchRandomness = 0.05f;
	private float baseFootAudioVolume = 1f;
	
	void Start()
	{
		collider.isTrigger = true;
	}
	
	void Update()
	{
	}
	
	void OnTriggerEnter(Collider other)
	{
		print(other);
	
	}
	
	void Reset()
	{
		collider.isTrigger = true;
	}
	
}
