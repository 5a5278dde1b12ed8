/*
 * Handles a tap on an exit-confirmation button. Each button carries this script and is told apart
 * by its GUITexture's texture name: "no" hides the first child of "exitnew" and sets the current
 * menu back to "main", and "yes" quits the application.
 */
using UnityEngine;

public class exitmenu : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        int touchcount = Input.touchCount;

        // Only the first touch is read, and only in its Began phase, so a held finger acts once.
        if (touchcount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
            {
                if (guiTexture.texture.name == "jb_exit_menu_no")
                {
                    print("comeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
                    GameObject.Find("exitnew").transform.GetChild(0).gameObject.SetActiveRecursively(false);
                    GameEventManager.currentMenu = "main";
                }
                if (guiTexture.texture.name == "jb_exit_menu_yes") { 
                    Application.Quit();
                }
            }
          }    

    }
}
