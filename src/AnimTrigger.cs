/*
 * Connects an animal's trigger collider to the player's lives and to the animal's AnimLauncher.
 * The animal is found with getParent, and its launcher is enabled with a per-tag starting clip
 * when this renderer becomes visible. It is disabled again when the renderer becomes invisible.
 * When the Player enters the trigger, DecreaseLife1 takes a life unless the player is still
 * blinking, and the animal's reaction clip is crossfaded in. For walking animals,
 * AnimalGrounding.hitting is held until the player leaves. Lives, blinking and the end-of-lives
 * flags are static GameEventManager fields shared by every instance.
 */
using UnityEngine;
using System.Collections;

public class AnimTrigger : MonoBehaviour {
	private Transform rParent;
	private int ii;
	public static ArrayList launcherArray = new ArrayList();
	public static ArrayList launcherTag = new ArrayList();
	private float spawntime=2f;
	private GameObject player;
	private bool render = false;
	private bool lifeend =false;
	public int blinkingtime = 5;
	// Use this for initialization
	void Start () {
		// Every AnimTrigger resets the shared life count and blink flag in its Start, so these
		// values restart whenever any instance starts.
		GameEventManager.lives=3;
		GameEventManager.blinking = false;
		// OnDestroy removes the handlers using new delegates; C# delegate equality on target and
		// method makes those removals match these additions.
		GameEventManager.DecreaseLife += new GameEventManager.GameEvent(DecreaseLife);
		lifeend = false;
		GameEventManager.LifeEnd += new GameEventManager.GameEvent(LifeEnd);
		
		rParent = getParent(transform.parent);
		// The launcher starts disabled and is switched on only in OnBecameVisible.
		rParent.GetComponentInChildren<AnimLauncher>().setDisable();
		player = GameObject.FindWithTag("Player");
	}

	void OnDestroy () {
		GameEventManager.DecreaseLife -= new GameEventManager.GameEvent(DecreaseLife);
		GameEventManager.LifeEnd -= new GameEventManager.GameEvent(LifeEnd);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Walks upward until the next step would reach the root and returns the node just below it.
	/// Example: passing C in the chain A &gt; B &gt; C returns B, and passing an object with no
	/// parent returns that object.
	/// </summary>
	Transform getParent(Transform child){
		Transform par=child;
		while (child.parent != null)
			{
				par = child;
				child = child.parent;
			}
		return par;
	}
	/// <summary>
	/// Each pass hides the player mesh for 0.1 s and shows it for 0.1 s, so times 5 gives about one
	/// second of flicker. At the end the mesh is left visible and blinking is cleared, which lets
	/// DecreaseLife1 take lives again.
	/// </summary>
	IEnumerator blinkwait(float times){
		while(times>0){
		player.transform.Find("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").transform.renderer.enabled=false;
    	yield return new WaitForSeconds(.1f);
		player.transform.Find("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").transform.renderer.enabled=true;
	    yield return new WaitForSeconds(.1f);
		times--;
		}
		player.transform.Find("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").transform.renderer.enabled=true;
		GameEventManager.blinking = false;
	}
	
	/// <summary>
	/// Unity calls this when a renderer on this object enters a camera's view. The launcher is
	/// enabled before launcher is called so that its Update acts on the new clip.
	/// </summary>
	void OnBecameVisible() {
		rParent = getParent(transform.parent);
		rParent.GetComponentInChildren<AnimLauncher>().setEnable();
		if(rParent.tag == "junglebird"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Junglebird_eating");
		}
		if(rParent.tag == "rikki"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Rikkitikki_idle");
		}
		if(rParent.tag == "Wildboar"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("wildboar_idle");
		}
		// ponya starts walking at once, which makes AnimLauncher raise AnimalGrounding.moving;
		// ponya_2 only idles.
		if(rParent.tag == "ponya"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Ponya_walk");
		}
		if(rParent.tag == "ponya_2"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Ponya_idle");
		}
		if(rParent.tag == "Ikki"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Ikki_walk");
		}
		if(rParent.tag == "Bullmonkey"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Bullmonkey_idle");
		}
		if(rParent.tag == "Langur"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Langur_idleanimonground");
		}
		if(rParent.tag == "Blackcobra"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Blackcobra_idle");
		}
		if(rParent.tag == "darzee"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Darzee_fly");
		}
		if(rParent.tag == "vine_langur"){
			rParent.GetComponentInChildren<AnimLauncher>().launcher("Langur_treehanging");
		}
	}
	
	/// <summary>
	/// Any exception from the lookup or the call is swallowed.
	/// </summary>
	void OnBecameInvisible() {
		try{
		rParent.GetComponentInChildren<AnimLauncher>().setDisable();
		}catch{
		}
	}
	
	/// <summary>
	/// The life is taken first, so the lives == 0 checks below already see the decremented count.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player" && !GameEventManager.gameOver ){
			DecreaseLife1();
			
			rParent = getParent(transform.parent);
			if(rParent.tag == "junglebird"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Junglebird_flying");
			}
			if(rParent.tag == "darzee"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Darzee_flyaway");
			}
			if(rParent.tag == "rikki"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Rikkitikki_hit");
			}
			if(rParent.tag == "tabaqui"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Tabaqui_hit");
				// While hitting is true, AnimalGrounding disables the CharacterController; on the
				// hit that uses the last life, it is cleared again at once.
				rParent.transform.GetComponent<AnimalGrounding>().hitting = true;
				if(GameEventManager.lives == 0){
					rParent.transform.GetComponent<AnimalGrounding>().hitting = false;
				}
			}
			if(rParent.tag == "ponya"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Ponya_hit");
				rParent.transform.GetComponent<AnimalGrounding>().hitting = true;
				if(GameEventManager.lives == 0){
					rParent.transform.GetComponent<AnimalGrounding>().hitting = false;
				}
			}
			
			if(rParent.tag == "ponya_2"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Ponya_hit");
				rParent.transform.GetComponent<AnimalGrounding>().hitting = true;
				if(GameEventManager.lives == 0){
					rParent.transform.GetComponent<AnimalGrounding>().hitting = false;
				}
			}
			if(rParent.tag == "Ikki"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Ikki_defance");
			}
			if(rParent.tag == "Bullmonkey"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Bullmonkey_hit");
			}
			if(rParent.tag == "Langur"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Langur_hitanimonground");
			}
			
			if(rParent.tag == "vine_langur"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Langur_hit");
			}
			if(rParent.tag == "Wildboar"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("wildboar_attack");
			}
			// A top object tagged Wildboarbox plays wildboar_hit, while one tagged Wildboar plays
			// its attack.
			if(rParent.tag == "Wildboarbox"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("wildboar_hit");
			}
			if(rParent.tag == "Blackcobra"){
				rParent.GetComponentInChildren<AnimLauncher>().launcher("Blackcobra_attack");
			}
			// DecreaseLife1 has just refreshed lifeScore, so the impact reaction is skipped on the
			// hit that empties the lives; during blinking, lifeScore keeps its earlier value.
			if(GameEventManager.lifeScore > 0){
			other.transform.GetComponentInChildren<charAnimator>().animalImpact();
			}
		}
	}
	
	/// <summary>
	/// Leaving the trigger releases hitting for the three walking tags, so their
	/// CharacterController is enabled again.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Player" ){
			
			rParent = getParent(transform.parent);
			if(rParent.tag == "tabaqui"){
					rParent.transform.GetComponent<AnimalGrounding>().hitting = false;
			}
			if(rParent.tag == "ponya"){
					rParent.transform.GetComponent<AnimalGrounding>().hitting = false;
			}
			if(rParent.tag == "ponya_2"){
					rParent.transform.GetComponent<AnimalGrounding>().hitting = false;
			}
			
		}
	}
	
	void DecreaseLife1(){
		print("blinkiingg--->"+GameEventManager.blinking);
		// While blinking is true, repeated trigger entries cost no life.
		if(!GameEventManager.blinking){
			// The HUD object is found by name using the count before it drops. Example: with 3
			// lives, Life3 fades to alpha 0.25, and lives and lifeScore become 2.
			string Life = "Life"+GameEventManager.lives;
			Color liColor = GameObject.Find(Life).transform.guiTexture.color;
			liColor.a = 0.25f;
			GameObject.Find(Life).transform.guiTexture.color = liColor;
			player.GetComponentInChildren<charController>().playdeathsound();
			GameEventManager.lives--;
			GameEventManager.lifeScore = GameEventManager.lives;
			GameEventManager.blinking = true;
			StartCoroutine(blinkwait(5f));
			
				// lifeend keeps LifeEnd from being fired again once this instance has received it.
				if(GameEventManager.lives==0 && lifeend == false){
				GameEventManager.deathCondition = "lifesover";
				GameEventManager.TriggerLifeEnd();
				}
						
		}
		
	}
	void DecreaseLife(){
	}
	/// <summary>
	/// Sets the shared liveOver flag, which AudioCollectables checks before accepting pickups.
	/// </summary>
	void LifeEnd(){
		lifeend = true;
		GameEventManager.liveOver = true;
	}
}
