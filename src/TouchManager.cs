/*
 * Turns touch input into a one-frame command string. Each frame the newest touch is checked, and
 * on the frame it begins, jump becomes "jump" for the left half of the screen or "slide" for the
 * right half. The GameStart and GameRestart events reset all stored state through initials.
 */
using UnityEngine;

public class TouchManager: MonoBehaviour 
{
	public int touchCount;
	
	private Vector2 touchPosition;
	
	private bool jtouched;
	private bool touched;
	private Ray ray;
	private RaycastHit hit = new RaycastHit();
	private int jumpfingerID=-1;
	private int slidefingerID=-1;
	private int jumplastTouchID=-1;
	private int slidelastTouchID=-1;

	[System.NonSerialized]
	public string jump=string.Empty;



    void Start()
    {
		jump=string.Empty;
		GameEventManager.GameRestart += GameRestart;
		GameEventManager.GameStart   += GameStart;
        touchCount = 0;
    }

	void OnDestroy()
	{
		GameEventManager.GameRestart -= GameRestart;
		GameEventManager.GameStart -= GameStart;
	}
	
	public void Update()
	{
			touchCount = Input.touchCount;
		
			if(touchCount > 0)
			{
				// Only the last touch in the list is read, so with two fingers down the earlier
				// one is ignored.
				Touch t = Input.GetTouch(touchCount-1);
				touchPosition = t.position;
				
				if(t.phase == TouchPhase.Began)
				{
				
					// Screen.width/2 uses integer division. On an 800-pixel-wide screen, a touch
					// at x = 300 gives "jump" and one at x = 400 gives "slide".
					if(touchPosition.x < Screen.width/2)
					{
						jump = "jump";
					}
					else
					{
						jump = "slide";
					}
				}
			
				else
				{
					// Moved, Stationary and Ended phases clear the command, so readers see it only
					// on the first frame of a touch.
					jump = string.Empty;
				}
			}
			else
			jump = string.Empty;
			

			
	}//EOF UPDATE
	
	
	public  void jumpreset()
	{
		jumplastTouchID=-1;
		jumpfingerID=-1;
	}
	
	public void slidereset()
	{
		slidelastTouchID=-1;
		slidefingerID=-1;
	}
	
	 
	  void GameStart()
	 {
		initials();
	}
	
	
	  void GameRestart()
	{
		initials();
	}
	
	
	public void  initials()
	{
		jumpfingerID=-1;
	    slidefingerID=-1;
	    touchCount = 0;
        touchPosition = new Vector2(0, 0);
      	jumplastTouchID=-1;
        slidelastTouchID=-1;
		jump=string.Empty;
	}
	
}//EOC
