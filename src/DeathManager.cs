/*
 * A pit trigger: when the Player-tagged object enters, it records "pitfall" as the death
 * condition, plays the death impact and fires FallOff then LifeEnd. Its own FallOff handler sets
 * falloff, so later entries are ignored.
 */
using UnityEngine;

public class DeathManager : MonoBehaviour {
	bool falloff;

	// Use this for initialization
	void Start () {
		GameEventManager.FallOff += FallOff;
		GameEventManager.LifeEnd += LifeEnd;
	}

	void OnDestroy () {
		GameEventManager.FallOff -= FallOff;
		GameEventManager.LifeEnd -= LifeEnd;
	}
	
	// Update is called once per frame
	void Update () {

		

	}


	void OnTriggerEnter(Collider other){
		if(other.transform.tag=="Player"&&!falloff){
		GameEventManager.deathCondition="pitfall";
		other.transform.GetComponentInChildren<charAnimator>().deathImpact();
		GameEventManager.TriggerFallOff();
		GameEventManager.TriggerLifeEnd();
		}
	}


	
	void FallOff(){
		falloff=true;
	}

	void LifeEnd(){
		
	}

}
