using UnityEngine;

public class sherkhanruning : MonoBehaviour {

    // Use this for initialization
	void Start () {
        // The clip named "Take 001" must exist, and it loops after this, whoever plays it.
        animation["Take 001"].wrapMode = (WrapMode.Loop);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
