/*
 * Starts an animal's animation when the player enters this trigger. Start finds the animal's top
 * object and disables its AnimLauncher. On player contact the launcher is enabled again, this
 * collider is switched off so the contact fires once, and a clip is chosen from the top object's
 * tag.
 */
using UnityEngine;

public class TriggerAttack : MonoBehaviour 
{
	
	private Transform rParent;
	
	
	void Start ()
	{
		 rParent=getParent(transform.parent);
        rParent.GetComponentInChildren<AnimLauncher>().setDisable();
	}
	
	void Update () 
	{
	
	}
	
	
	/// <summary>
	/// Returns the ancestor just below the scene root. For World &gt; Bird &gt; Trigger, calling it
	/// with Bird stops the loop at World and returns Bird; an argument with no parent is returned
	/// as is.
	/// </summary>
	Transform getParent(Transform child)
	{
		Transform parentTransform = child;
		
		while (child.parent != null)
		{
			parentTransform = child;
			child = child.parent;
		}
		
		return parentTransform;
	}

	
	void OnTriggerEnter(Collider other)
	{
		
		if(other.transform.tag=="Player")
		{
			rParent.GetComponentInChildren<AnimLauncher>().setEnable();
			collider.enabled=false;	
			
		     // The top object is looked up again, so any change to the hierarchy since Start is
		     // picked up before the tags are checked.
		     rParent=getParent(transform.parent);
			
			if(rParent.tag=="junglebird")
			{
				// Random.Range with ints excludes 10, so the roll is 1 to 9. The four even rolls
				// pick eating and the five odd ones pick flying.
				int roll = Random.Range(1, 10);
				enabled=true;
			
				if(roll%2==0)
				{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("Junglebird_eating");
				}
				else
				{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("Junglebird_flying");
				}
			  
		    }
			// Each tag is tested on its own. A tag that matches none launches no clip, but the
			// launcher stays enabled.
			if(rParent.tag=="darzee")
			{
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Darzee_flyaway");
			}
			if(rParent.tag=="tabaqui")
			{
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Tabaqui_run");
			}
			if(rParent.tag=="Ikki")
			{
				print("5676666666666666666666666666");
			        rParent.GetComponentInChildren<AnimLauncher>().launcher("Ikki_walk");
			}
			if(rParent.tag=="Bullmonkey")
			{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("Bullmonkey_jumping");
			}
			if(rParent.tag=="Langur")
			{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("Langur_jumpanimliftright");
			}
			if(rParent.tag=="Wildboar")
			{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("wildboar_attack");
			}
			if(rParent.tag=="Wildboarbox")
			{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("wildboar_hit");
			}
			if(rParent.tag=="Blackcobra")
			{
				   rParent.GetComponentInChildren<AnimLauncher>().launcher("Blackcobra_attack");
			}
			
		}
		
		
	}
}//EOC
