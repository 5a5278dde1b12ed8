/*
 * Swaps this GUI texture to the hover image when a touch begins on it and back to the normal image
 * once no fingers are down, quitting the application if the hover texture bears the exit name.
 */
using System;
using UnityEngine;

[Serializable]
public class Manualmenu : MonoBehaviour
{
	public Texture2D hovertex;

	public Texture2D normaltex;

	public virtual void Update()
	{
		int touchCount = Input.touchCount;
		if (touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			if (base.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
			{
				base.guiTexture.texture = hovertex;
				if (base.guiTexture.texture.name == "jb_exit_glow")
				{
					Application.Quit();
				}
			}
		}
		else
		{
			base.guiTexture.texture = normaltex;
		}
	}
}
