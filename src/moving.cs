/*
 * Moves the object up and down between its starting height and a lower bound, reversing direction
 * each time it reaches either end.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class moving : MonoBehaviour
{
	private bool movingUp;

	private float topHeight;

	public float bottomHeight;

	public float speed;

	public virtual void Start()
	{
		this.topHeight = base.transform.position.y;
		// The inspector value is a distance below the start and is turned here into an absolute
		// height; for example, start y 5 and 2 give 3.
		this.bottomHeight = base.transform.position.y - this.bottomHeight;
	}

	public virtual void OnBecameVisible()
	{
		MonoBehaviour.print(RuntimeServices.op_Addition("===================================2w2222222222222222222222222", new GameObjectGetter(GameObject.FindGameObjectsWithTag("Fruit").GetValue)));
	}

	public virtual void Update()
	{
		// movingUp starts false, so the first pass heads downward.
		if (this.movingUp)
		{
			base.transform.Translate(this.speed * Time.deltaTime * Vector3.up);
			if (base.transform.position.y >= this.topHeight)
			{
				this.movingUp = false;
			}
		}
		else
		{
			base.transform.Translate(this.speed * Time.deltaTime * Vector3.down);
			if (base.transform.position.y <= this.bottomHeight)
			{
				this.movingUp = true;
			}
		}
	}
}
