/*
 * Stops emission on the attached particle emitter after a delay, 0.1 seconds by default.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StopEmittingAfterDelay : MonoBehaviour
{
	public float delay;

	public StopEmittingAfterDelay()
	{
		this.delay = 0.1f;
	}

	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(this.delay);
		base.particleEmitter.emit = false;
	}
}
