/*
 * Disables emission on the attached particle emitter after j seconds, 0.01 by default.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class delay : MonoBehaviour
{
	public float j;

	public delay()
	{
		this.j = 0.01f;
	}

	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(this.j);
		base.particleEmitter.emit = false;
	}
}
