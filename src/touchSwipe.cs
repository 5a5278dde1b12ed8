/*
 * Drags the parent object horizontally with one finger during physics steps, keeping its x within
 * a range to the left of zero.
 */
using System;
using UnityEngine;

[Serializable]
public class touchSwipe : MonoBehaviour
{
	public float swipeSpeed;

	public float inputX;

	public float inputY;

	private GUITexture myGUITexture;

	public touchSwipe()
	{
		this.swipeSpeed = 0.02f;
	}

	public virtual void Awake()
	{
		this.myGUITexture = (GUITexture)base.gameObject.GetComponent("GUITexture");
	}

	public virtual void FixedUpdate()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
			float nextX = this.inputX + deltaPosition.x * this.swipeSpeed;
			// A move is accepted only if the new x lies strictly between -2.54 and 0; because
			// inputX starts at 0, the first drag must go left, since a rightward delta gives a
			// positive value.
			if (nextX < 0f && nextX > -2.54f)
			{
				this.inputX += deltaPosition.x * this.swipeSpeed;
				this.inputY += deltaPosition.y * this.swipeSpeed;
				Vector3 position = base.transform.parent.transform.position;
				position.x = this.inputX;
				base.transform.parent.transform.position = position;
			}
		}
	}
}
