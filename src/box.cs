/*
 * Clicking the object opens a confirmation box where Yes quits the application and No closes the
 * box again.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class box : MonoBehaviour
{
	public bool GuiOn;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseEnter()
	{
	}

	public virtual void OnMouseExit()
	{
	}

	public virtual void OnGUI()
	{
		// OnMouseDown sets GuiOn and only the No button clears it, so the box is redrawn every GUI
		// pass until it is answered.
		if (this.GuiOn)
		{
			GUI.Box(new Rect(10f, 10f, 100f, 90f), "You sure?");
			MonoBehaviour.print(RuntimeServices.op_Addition("25555555555555555555555555555555555555555555555555555555555555555", Time.time));
			if (GUI.Button(new Rect(20f, 40f, 80f, 20f), "Yes"))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(20f, 70f, 80f, 20f), "No"))
			{
				this.GuiOn = false;
			}
		}
	}

	public virtual void OnMouseDown()
	{
		this.GuiOn = true;
	}
}
