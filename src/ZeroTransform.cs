/*
 * Each physics step, resets the local z position and the x and y rotations to zero, so only the z
 * rotation is kept and the object stays flat in the plane.
 */
using System;
using UnityEngine;

[Serializable]
public class ZeroTransform : MonoBehaviour
{
	public virtual void FixedUpdate()
	{
		Vector3 localPosition = base.transform.localPosition;
		localPosition.z = 0f;
		base.transform.localPosition = localPosition;
		Vector3 rotationX = base.transform.eulerAngles;
		rotationX.x = 0f;
		base.transform.eulerAngles = rotationX;
		Vector3 rotationY = base.transform.eulerAngles;
		rotationY.y = 0f;
		base.transform.eulerAngles = rotationY;
	}
}
