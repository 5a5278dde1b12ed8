/*
 * Scrolls the parent object vertically as one finger drags, scaling each touch delta by
 * swipeSpeed, and starts loading scene 0 when Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class instructionscroll : MonoBehaviour
{
	public float swipeSpeed = 0.2f;

	public float inputX;

	public float inputY;

	private GUITexture myGUITexture;

	public GUIText text1;

	private bool tempb = true;

	private float temp;

	private float temp1;

	public virtual void Awake()
	{
		this.myGUITexture = (GUITexture)base.gameObject.GetComponent("GUITexture");
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
			float nextY = this.inputY + deltaPosition.y * this.swipeSpeed;
			// A step is applied only if the new y stays strictly between 0 and 1; for example,
			// inputY 0.9 plus a delta of 5 times 0.2 gives 1.9, so that move is dropped entirely
			// rather than clamped.
			if (nextY > 0f && nextY < 1f)
			{
				this.inputX += deltaPosition.x * this.swipeSpeed;
				this.inputY += deltaPosition.y * this.swipeSpeed;
				Vector3 position = base.transform.parent.transform.position;
				position.y = this.inputY;
				base.transform.parent.transform.position = position;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevelAsync(0);
			MonoBehaviour.print("inroescape");
		}
	}
}
