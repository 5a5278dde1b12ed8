/*
 * Handles the player touching an obstacle trigger tagged Bushes or Stone. Each hit plays a tumble
 * while lives remain, dims one life icon, lowers the shared lives count and starts a blink
 * coroutine during which further hits are ignored. It shares GameEventManager's static lives,
 * lifeScore and blinking fields, and stops reacting once LifeEnd has fired.
 */
using UnityEngine;
using System.Collections;

public class CollisionDetection : MonoBehaviour {
	charAnimator charAnim;
	int i;
	/// <summary>
	/// Set by the LifeEnd handler; once true, contacts are ignored and DecreaseLife1 will not fire
	/// LifeEnd again.
	/// </summary>
	bool lifeend;
	GameObject player;

	// Use this for initialization
	void Start () {
	player=GameObject.FindWithTag ("Player");
		charAnim = player.GetComponent<charAnimator> ();
		GameEventManager.DecreaseLife += DecreaseLife;
		GameEventManager.LifeEnd += LifeEnd;	
	}

	/// <summary>
	/// Removes the static subscriptions so the events do not call into a destroyed component.
	/// </summary>
	void OnDestroy () {
		GameEventManager.DecreaseLife -= DecreaseLife;
		GameEventManager.LifeEnd -= LifeEnd;
	}
	
	// Update is called once per frame
	void Update () {

		
	}

	void OnTriggerEnter(Collider other){

		if (!lifeend) { 

		if (GameEventManager.gameOver && other.collider.transform.name=="Mowgli" && other.collider.transform.GetComponent<charController>().sliding) {
			other.collider.transform.GetComponent<charController>().sliding = false;		}

			// A bush also blocks jumping and sliding until OnTriggerExit restores them.
			if (transform.tag== "Bushes"&&other.collider.transform.name=="Mowgli"){

			// With lifeScore at 1 the tumble still plays, then DecreaseLife1 drops it to 0, so the
			// next contact skips the tumble.
			if(GameEventManager.lifeScore>0){charAnim.applyTumble("fumble", transform.tag);}
			DecreaseLife1();
			charAnim.charControl.canJump=false;
			charAnim.charControl.canSlide=false;}

			if (transform.tag== "Stone"&&other.collider.transform.name=="Mowgli"){
				if(GameEventManager.lifeScore>0){charAnim.applyTumble("rock_hitting", transform.tag);}
				DecreaseLife1();
				}

		}

	}

		/// <summary>
		/// Each count hides the mesh for 0.1 s and shows it for 0.1 s, so 5 gives about one second;
		/// afterwards it forces the mesh visible and clears blinking so hits count again.
		/// </summary>
		IEnumerator blinkwait1(float times)
		{
		while(times>0){
		player.transform.Find ("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").renderer.enabled=false;
		yield return new WaitForSeconds(0.1f);
		player.transform.Find ("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").renderer.enabled=true;
		yield return new WaitForSeconds(0.1f);
		times--;}
		if(player.GetComponentInChildren<charController>().control){player.GetComponentInChildren<charController>().adjustcontroler();}
		player.transform.Find ("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").renderer.enabled=true;
		GameEventManager.blinking=false;
		
		}
		public IEnumerator waiter(float waittime)
		
		{	print("waiterrrr"+Time.deltaTime);
			yield return new WaitForSeconds(waittime);
			
			GameEventManager.deathCondition="lifesover";
			GameEventManager.TriggerLifeEnd();
		}
	/// <summary>
	/// The icon is looked up before the decrement: with 3 lives, "Life3" is set to alpha 0.25 and
	/// lives becomes 2.
	/// </summary>
	void DecreaseLife1(){
		if(!GameEventManager.blinking){
			
			string life="Life"+GameEventManager.lives;
			Color color= GameObject.Find(life).transform.guiTexture.color;
			color.a=0.25f;
			GameObject.Find(life).transform.guiTexture.color=color;
			
			player.GetComponentInChildren<charController>().playdeathsound();
			GameEventManager.lives--;
			GameEventManager.lifeScore=GameEventManager.lives;
			
			GameEventManager.blinking=true;
			StartCoroutine(blinkwait1(5f));

			// At zero lives LifeEnd fires, which also sets lifeend here through the handler.
			if(GameEventManager.lives==0 &&!lifeend){GameEventManager.TriggerLifeEnd();}
		}
	}

	void OnTriggerExit(Collider other){
		if (transform.tag== "Bushes"){
			charAnim.charControl.canJump=true;
			charAnim.charControl.canSlide=true;
		}
		if (transform.tag== "Stone"){
			
		}
	}

	void DecreaseLife(){
		
	}

	void LifeEnd(){
		lifeend=true;
	}


}
