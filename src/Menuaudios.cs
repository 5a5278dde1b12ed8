using UnityEngine;

public class Menuaudios : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Sets the tagged music volume every frame from the global music flag, which overrides the
		// 0.75 set by the main menu music toggle.
		if(GameEventManager.music)
			GameObject.FindWithTag("music").audio.volume=1;
		else
			GameObject.FindWithTag("music").audio.volume=0;
	}
}
