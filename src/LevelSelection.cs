/*
 * A level button on a touch menu. Each frame it matches the menu music volume to the music
 * setting. A touch that ends on its GUITexture without having moved more than 10 pixels counts as
 * a tap. A tap plays the click sound, reads the level from the texture name, shows the loading
 * screen, hides the menu and loads a scene asynchronously.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	int levelSelected;
	bool phase=false;
	Vector2 touchCoordinates;


	// Use this for initialization
	void Start () {
		System.GC.Collect();
	}
	
	// Update is called once per frame
	void Update () {

		if (GameEventManager.music) {
			GameObject.Find ("menuaudio").transform.audio.volume=1.0f;
		}
		else{GameObject.Find ("menuaudio").transform.audio.volume=0f;}


		int tapCount= Input.touchCount;
		if (tapCount>0)
		{

			Touch touch= Input.GetTouch(0);
			
			if(touch.phase==TouchPhase.Began){
				phase=false;
				touchCoordinates=Input.GetTouch(0).position;
			}
			if(Input.touchCount>0){
				if(Input.GetTouch(0).phase==TouchPhase.Moved){
					// A drag beyond 10 pixels marks the touch so its release is not taken as a
					// tap.
					if(Vector2.Distance(touchCoordinates,Input.GetTouch(0).position)>10)
					{
						phase=true;
						
					}
				}
			}




			if(guiTexture.HitTest( touch.position)&&touch.phase==TouchPhase.Ended&&!phase)
			{
				if(GameEventManager.sounds){
				try{GameObject.Find("clicksound").transform.audio.PlayOneShot(GameObject.Find("clicksound").transform.audio.clip);}
				catch{

				}
				}
				string guiName = guiTexture.texture.name;
				
				// The text after the last underscore is checked for "lock", which blocks
				// selection.
				string tex = guiName.Substring(guiName.LastIndexOf('_') + 1);

				char delimiter='_';
				// Takes the fifth underscore-separated part; int.Parse throws if it is not a
				// number or the name has fewer parts.
				levelSelected=int.Parse((guiName.Split(delimiter))[4]);
				
				if(GameEventManager.isProfileCreated){
					if(tex!="lock"){
						GameEventManager.currentLevel=levelSelected;
						GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
						transform.parent.gameObject.SetActiveRecursively(false);
						System.GC.Collect();
						// Scene index is the level plus 3, so level 1 loads scene 4.
						Application.LoadLevelAsync(levelSelected+3);
					}
				}
				else{
					GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
					transform.parent.gameObject.SetActiveRecursively(false);
					System.GC.Collect();
					Application.LoadLevelAsync(2);}

			}
		}






	}
}
