/*
 * Scales a GUITexture's pixel inset from an 800×480 design layout to the current screen. The inset
 * is recomputed on every OnGUI call, so screen-size and posY changes take effect.
 */
using UnityEngine;

public class GUIPositionScale : MonoBehaviour {

	public float posX;
	public float posY;
	
	private Rect r;
	private float customWidth = 800f;
	private float customHeight = 480f;

	// Use this for initialization
	void Start () {
		r = guiTexture.GetScreenRect();
		guiTexture.pixelInset = scaledRect(posX, posY, r.width, r.height);

	}
	
	// Update is called once per frame
	void Update () {





	}

	void OnGUI(){
		guiTexture.pixelInset = scaledRect(posX, posY, r.width, r.height);
	
	}

	void swipe(Vector3 a){
		print(a.y);
		if(a.y<=0)
		{
			posY-=a.x;
		}

		else if(a.x>0){posY+=a.x;}
	}
	
	void getPixelScale(){

	}

	void PositionScale(){
		
	}
	
	/// <summary>
	/// Each axis scales on its own: on a 1600×960 screen, posX 100 and width 50 become 200 and 100.
	/// </summary>
	Rect scaledRect(float x, float y, float width, float height)
	{
		x = x * Screen.width / customWidth;
		y = y * Screen.height / customHeight;
		width = width * Screen.width / customWidth;
		height = height * Screen.height / customHeight;
		
		Rect scaledRect = new Rect(x, y, width, height);
		return scaledRect;
	}
}
