/*
 * Positions a GUIText once in Start by scaling posX and posY from an 800×480 layout to the screen;
 * for example, 400,240 on a 1280×720 screen gives an offset of 640,360.
 */
using UnityEngine;

public class GUITextPositionScale : MonoBehaviour {

	public float posX;
	public float posY;

	private Rect r;
	private float customWidth = 800f;
	private float customHeight = 480f;

	// Use this for initialization
	void Start () {
		r = guiText.GetScreenRect();
		guiText.pixelOffset = scaledRect(posX, posY);

	}

	// Update is called once per frame
	void Update () {

		}
	
	void OnGUI(){


	}

	void getPixelScale(){

	}
	
	void PositionScale(){
		
	}
	
	Vector2 scaledRect(float x, float y)
	{
		x = x * Screen.width / customWidth;
		y = y * Screen.height / customHeight;
	
		
		Vector2 scaledRect = new Vector2(x, y);
		return scaledRect;
	}
}
