/*
 * Sets up and drives the legacy Animation clips of one animal, chosen by its tag. Start puts each
 * tag's resting clip on layer -1 and its reaction clip on layer 10, often with WrapMode.Once. A
 * reaction crossfaded in through launcher then overrides the loop, and once it ends the loop shows
 * again. AnimTrigger turns the script on and off through setEnable and setDisable and picks clips
 * through launcher. While enabled, Update moves the object, or raises AnimalGrounding.moving,
 * according to which clip is currently enabled.
 */
using UnityEngine;
using System.Collections;

public class AnimLauncher : MonoBehaviour {
	private bool wait = true;
	public float duration = 1.0F;
	private string animstate;
	public Vector3 endPoint;
	private Vector3 startPoint;
	private float startTime;
	Vector3 flyVelocity;
	private float startX;
	private float startY;
	string trTag;
	int i;
	bool bmonkey;
	float minmonkey;
	float maxmonkey;
	// Use this for initialization
	
	public void Start (){
		// Each block is a separate if on the exact tag string; a tag that matches none leaves the
		// Animation component as it is set up in the scene.
		if(transform.tag == "junglebird"){
			animation.wrapMode = WrapMode.Loop;
			animation["Junglebird_eating"].layer = -1;
			animation["Junglebird_flying"].layer = 10;
		}
		if(transform.tag == "darzee"){
			animation.wrapMode = WrapMode.Loop;
			animation["Darzee_fly"].layer = -1;
			animation["Darzee_flyaway"].layer = 10;
		}
		if(transform.tag == "rikki"){
			animation.wrapMode = WrapMode.Loop;
			animation["Rikkitikki_idle"].layer = -1;
			animation["Rikkitikki_hit"].wrapMode = WrapMode.Once;
			animation["Rikkitikki_hit"].layer = 10;
		}
		if(transform.tag == "Blackcobra"){
			animation.wrapMode = WrapMode.Loop;
			animation["Blackcobra_idle"].layer = -1;
			animation["Blackcobra_attack"].wrapMode = WrapMode.Once;
			animation["Blackcobra_attack"].layer = 10;
		}
		if(transform.tag == "Wildboar"){
			animation.wrapMode = WrapMode.Loop;
			animation["wildboar_idle"].layer = -1;
			animation["wildboar_attack"].wrapMode = WrapMode.Once;
			// The boar's attack shares the idle layer, so crossfading to it replaces the idle
			// loop; only the hit clip sits above, on layer 10.
			animation["wildboar_attack"].layer = -1;
			animation["wildboar_hit"].wrapMode = WrapMode.Once;
			animation["wildboar_hit"].layer = 10;
		}
		if(transform.tag == "Ikki"){
			animation.wrapMode = WrapMode.Loop;
			animation["Ikki_idle"].layer = -1;
			animation["Ikki_walk"].layer = -1;
			animation["Ikki_defance"].wrapMode = WrapMode.Once;
			animation["Ikki_defance"].layer = 10;
		}
		if(transform.tag == "Bullmonkey"){
			animation.wrapMode = WrapMode.Loop;
			animation["Bullmonkey_idle"].layer = -1;
			animation["Bullmonkey_jumping"].layer = -1;
			animation["Bullmonkey_hit"].wrapMode = WrapMode.Once;
			animation["Bullmonkey_hit"].layer = 10;
		}
		if(transform.tag == "Langur"){
			animation.wrapMode = WrapMode.Loop;
			animation["Langur_idleanimonground"].layer = -1;
			animation["Langur_jumpanimliftright"].layer = -1;
			animation["Langur_hitanimonground"].wrapMode = WrapMode.Once;
			animation["Langur_hitanimonground"].layer = 10;
		}
		if(transform.tag == "vine_langur"){
			animation.wrapMode = WrapMode.Loop;
			animation["Langur_treehanging"].layer = -1;
			animation["Langur_hit"].wrapMode = WrapMode.Once;
			animation["Langur_hit"].layer = 10;
		}
		if(transform.tag == "tabaqui"){
			animation.wrapMode = WrapMode.Loop;
			animation["Tabaqui_idle"].layer = -1;
			// Running sits on layer 1, between idle and hit, so crossfading to it leaves idle on
			// its lower layer while a layer-10 hit still takes precedence.
			animation["Tabaqui_run"].layer = 1;	
			animation["Tabaqui_hit"].wrapMode = WrapMode.Once;
			animation["Tabaqui_hit"].layer = 10;
		}
		if(transform.tag == "ponya"){
			animation.wrapMode = WrapMode.Loop;
			animation["Ponya_idle"].layer = -1;
			animation["Ponya_walk"].layer = 1;	
			animation["Ponya_hit"].wrapMode = WrapMode.Once;
			animation["Ponya_hit"].layer = 10;
		}		
		// Same setup as ponya; the two tags differ only in which clip AnimTrigger starts when the
		// animal becomes visible.
		if(transform.tag == "ponya_2"){
			animation.wrapMode = WrapMode.Loop;
			animation["Ponya_idle"].layer = -1;
			animation["Ponya_walk"].layer = 1;	
			animation["Ponya_hit"].wrapMode = WrapMode.Once;
			animation["Ponya_hit"].layer = 10;
		}
	
	}
	
	/// <summary>
	/// Runs waiting as a nested coroutine, so a caller that yields on this resumes only after the
	/// delay and the flag changes.
	/// </summary>
	public IEnumerator waiter(float waittime){
		yield return StartCoroutine (waiting(waittime));
	}
	private IEnumerator waiting(float waitTime)
	{
            yield return new WaitForSeconds(waitTime);
			 // After the delay, wait is set and bmonkey flips between true and false on each
			 // completed call.
			 wait = true;
			 if(bmonkey == true){
			 	bmonkey = false;	
			 }else{
			 	bmonkey = true;
			 }
			
	}
	
	// Update is called once per frame
	void Update () {
		
		if(this.enabled == true){
		// Walking and running animals are moved by AnimalGrounding rather than here; this only
		// raises its moving flag while the clip is enabled, and nothing here lowers it again.
		if(transform.tag == "tabaqui" && animation["Tabaqui_run"].enabled == true){
			transform.GetComponent<AnimalGrounding>().moving = true;				
		}
		if(transform.tag == "ponya" && animation["Ponya_walk"].enabled == true){
			transform.GetComponent<AnimalGrounding>().moving = true;				
		}
		if(transform.tag == "Ikki" && animation["Ikki_walk"].enabled == true){
			// Ikki walks left at 5 units per second, scaled by frame time; the wild boar does the
			// same during its attack.
			Vector3 left = Vector3.left * 5f;
			transform.position +=  left * Time.deltaTime ;						
		}		
		if(transform.tag == "Wildboar" && animation["wildboar_attack"].enabled == true){
			Vector3 left = Vector3.left * 5f;
			transform.position +=  left * Time.deltaTime ;						
		}		
		
		if(transform.tag=="junglebird"){
			// Any exception inside the junglebird branch is swallowed, so the rest of Update still
			// runs.
			try{
			if(animation["Junglebird_flying"].enabled == true){
				// Worked values: x is 25, not below 0, so it becomes 25 * -0.2 = -5, and y doubles
				// to 30. The step then uses half of that, moving the bird 2.5 units per second
				// left and 15 up. startX and startY keep the unscaled 25 and 15.
				flyVelocity = new Vector3(25, 15,0);
				startX = flyVelocity.x;
				startY = flyVelocity.y;
				if(flyVelocity.x<0){
					flyVelocity.x *= 1 * 0.5f;
				}else{
					flyVelocity.x *= .2f * -1;	
				}
				flyVelocity.y *=  2;
				
				transform.position +=  flyVelocity * Time.deltaTime/2 ;
			}
			}catch{
			}
		}
		if(transform.tag=="darzee"){
			if(animation["Darzee_flyaway"].enabled == true){
				// The darzee flies away to the left at 15 units per second while its flyaway clip
				// plays.
				Vector3 left = Vector3.left * 15f;
				transform.position +=  left * Time.deltaTime ;						
			}
		}
		}

	}
	
	/// <summary>
	/// Clearing enabled also stops Unity from calling Update, so a disabled launcher moves nothing.
	/// </summary>
	public void setDisable(){
		this.enabled = false;
	}
	public void setEnable(){
		this.enabled = true;
	}
	/// <summary>
	/// CrossFade blends to the named clip and fades out other clips on the same layer; the names
	/// come from the per-tag tables in AnimTrigger.
	/// </summary>
	public void launcher(string anim){
		animation.CrossFade(anim);
	}
	/// <summary>
	/// Stops every animation on the given transform, which need not be this one.
	/// </summary>
	public void disable(Transform tr){
		tr.animation.Stop();
	}
}
