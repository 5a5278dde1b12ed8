using UnityEngine;

/// <summary>
/// Has no behaviour; the field of view by aspect is set in CameraFollow.
/// </summary>
public class CameraAspect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
