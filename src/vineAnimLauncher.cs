using UnityEngine;

public class vineAnimLauncher : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


   /// <summary>
   /// Only logs a message; any swing is handled elsewhere.
   /// </summary>
   public void launchSwing()
    {
        print("in anim launcher");
    }
}
