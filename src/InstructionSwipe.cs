using UnityEngine;

public class InstructionSwipe : MonoBehaviour {

	Vector3 swipeCal;

	float inputy;
	float swipeSpeed=0.05f;

	// Use this for initialization
	void Start () {
		swipeCal=transform.parent.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
								Vector2 touchDeltaPosition = Input.GetTouch (0).deltaPosition;
						
								// Only the vertical drag moves the parent, scaled by 0.05 per
								// pixel and added up over the drag.
								swipeCal.y+= touchDeltaPosition.y* swipeSpeed;
								transform.parent.transform.position= swipeCal;
						}




				}
			
	
	}
}
