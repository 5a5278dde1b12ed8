/*
 * Classifies a swipe of the first touch when it ends. The start point is stored on Began and the
 * end point on Ended, and their normalized difference is tested against bands of ±0.5 on the other
 * axis. Only a downward swipe sets the down flag; left and right swipes only log.
 */
using UnityEngine;
 

public class TouchScrool : MonoBehaviour 
{
	

	private Vector2 firstPressPos;
   	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	

	private bool down;
	public GUIText text1;

	void Start()
	{

	}
	
	void Update()
	{
		
		Swipe();
	}
	
	public void Swipe()
	{
		
		if(Input.touches.Length > 0)
		{
			Touch t = Input.GetTouch(0);
			if(t.phase == TouchPhase.Began)
			{
				firstPressPos = new Vector2(t.position.x,t.position.y);
			}
			if(t.phase == TouchPhase.Ended)
			{
				secondPressPos = new Vector2(t.position.x,t.position.y);
				currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				// A 45-degree swipe normalizes to about (0.71, 0.71), which falls outside every
				// band, so it matches no case. A tap with no movement normalizes to zero and also
				// matches none.
				currentSwipe.Normalize();
				
				//swipe upwards
				if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{
					
				}
				//swipe down
				if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{
					Debug.Log ("down swipe");
					down = true;
					
				}
				//swipe left
				if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					Debug.Log ("left swipe");
					
				}
				//swipe right
				if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					Debug.Log("right swipe");
				}
			}
		}
	}
}//EOC
