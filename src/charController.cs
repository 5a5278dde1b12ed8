/*
 * Drives a side-scrolling player through Unity's CharacterController. Each frame Update reads the
 * touch state from a TouchManager that Start adds, applies gravity and the move vector, and uses
 * grounded plus a set of flags to choose run, jump, double jump, slide or fall. Those actions are
 * sent by SendMessage to methods on this same object, such as applyMovement, applyJump and
 * applySlide. Most of them rewrite moveDirection and resize the capsule. Shared game state sits in
 * static GameEventManager fields, and this component subscribes to its start, pause, resume,
 * life-end, end and restart events in Start and unsubscribes in OnDestroy. Pause, game-over and
 * score screens are instantiated prefabs.
 */
using System;
using System.Collections;
using UnityEngine;
[RequireComponent (typeof (CharacterController))]
public class charController : MonoBehaviour {
	[NonSerialized]
	public CharacterController controller;
	public float runSpeed = 15.0F;
	public float jumpHeight = 18.0F;
	public float jumpSpeed = 13.0F;
	public float gravity = 25.0F;
	public float dubleJumpHeight = 18.0F;
	public bool canDoubleJump = true;
	public float slideDistance = 18.0F;
	/// <summary>
	/// Extra downward acceleration added to gravity in applyGravity; it starts at 10 and becomes 0
	/// on the first grounded frame.
	/// </summary>
	private float boostGravity =10.0F;
	
	private TouchManager tm ;
	/// <summary>
	/// Text form of the last CollisionFlags, which applyGravity compares as a string to set
	/// wallhit.
	/// </summary>
	private string collisionflag= string.Empty;
	
	/// <summary>
	/// Velocity in units per second: x is forward speed and y is vertical speed. Awake sets it to
	/// (1,0,0), so the player creeps right until applyMovement sets the run speed.
	/// </summary>
	[NonSerialized]
	public Vector3 moveDirection = Vector3.zero;
	/// <summary>
	/// When false, applySpeed changes nothing, so a velocity set by a slope, bush or vine is kept.
	/// </summary>
	[NonSerialized]
	public bool playerControl = true;
	private CollisionFlags flags ;
	private float speed =0.0f ;

	[NonSerialized]
	public bool grounded=false;
	[NonSerialized]
	public bool jumping = false;
	[NonSerialized]
	public bool djumping=false;
	[NonSerialized]
	public bool landed = true;
	[NonSerialized]
	public string collisionTag = "";
	
	[NonSerialized]
	public bool sliding = false;
	/// <summary>
	/// Local x where the current slide began; the slide ends once x has grown by slideDistance, so
	/// a start at 100 with the default 18 ends at 118.
	/// </summary>
	[NonSerialized]
	public float curSlideDistance = 0.0f;
	
	private float angle ;
	[NonSerialized]
	public bool sideCollision =false;
	private bool sideCollectablesHit = false;
	[NonSerialized]
	public bool canJump=true;
	[NonSerialized]
	public bool canSlide =true;
	
	[NonSerialized]
	public bool swinging= false;
	private bool applyswing = false;
	[NonSerialized]
	public bool sideNoFall = false;
	
	[NonSerialized]
	public GameObject colGameObject;

	[NonSerialized]
	public bool rockhit = false;
	[NonSerialized]
	public bool rockhitGrounded = false;
	[NonSerialized]
	public bool jumpingfall = false;
	[NonSerialized]
	public bool movement = true;
	[NonSerialized]
	public bool wait = false;
	private Vector3 collisionPosition ;
	[NonSerialized]
	public bool wallhit = false;
	
	[NonSerialized]
	public bool dead = false;
	[NonSerialized]
	public bool death = false;
	
	[NonSerialized]
	public bool vinehit = false;
	[NonSerialized]
	public float vinehittime = 0.0f;
	
	[NonSerialized]
	public bool swingjump = false;
	
	[NonSerialized]
	public bool pauseGame= false;
	[NonSerialized]
	public bool inPause= false;
	
	private int k = 0;
	
	public GameObject pausePrefab;
	public GameObject scorePrefab;
	
	/// <summary>
	/// Live pause-menu instance; Update treats non-null as "the pause menu is open" when handling
	/// Escape.
	/// </summary>
	private GameObject colnePrefab;
	private GameObject colneRePrefab;
	private GameObject scorecolnePrefab;
	
	private bool lifeends = false;
	private bool endLifeGravity = false;
	public AudioClip animaldeath;
	public AudioClip deathshock;
	public AudioClip rockhits;
	public AudioClip footsteps;
	public AudioClip fumble;
	public AudioClip lifeloosesound;
	public SlideCollider script ;
	private float startBarPosition ;
	
	public GameObject vfx_dustfoot ;
	public GameObject vfx_grassfoot ;
	
	public int fc ;
	
	public bool remenu ;
	public GUIText text1 ;
	public bool control ;
	private bool instructHelp ;
	private bool strated ;
	
	public Texture2D goldTrophy ;
	public Texture2D silverTrophy ;
	public Texture2D bronzeTrophy ;
	
	private float barwidth ;
	
	private int collectablecount ;
	private int jewelcount ;
	private int lifecount ;
	private int lifebounuscount ;
	private int scorecount ;
	
	/// <summary>
	/// Time of the last ad show or hide, used for the 10-second toggle in Update.
	/// </summary>
	private float addstime ;
	private GameObject players ;
	private bool running ;
	
	/// <summary>
	/// Registers the handlers and adds the TouchManager before triggering the game-start event,
	/// because GameStart calls tm.initials.
	/// </summary>
	private void Start () {        
		AdvertisementHandler.EnableAds();
		addstime = Time.time ;
		System.GC.Collect();
		
		
		fc = GameObject.FindGameObjectsWithTag("Fruit").Length ;
		
		players = GameObject.FindWithTag("Player");
		// The camera start position is stored so GameRestart can put the camera back.
		GameEventManager.camX = GameObject.Find("camera").transform.position.x;
		GameEventManager.camY = GameObject.Find("camera").transform.position.y;
		GameEventManager.camZ = GameObject.Find("camera").transform.position.z;
		canJump = true ;
		canSlide = true ;
		remenu =false ;
		
		controller = GetComponent<CharacterController> ();
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GamePause += new GameEventManager.GameEvent (GamePause);
		GameEventManager.GameResume += new GameEventManager.GameEvent (GameResume);
		GameEventManager.LifeEnd += new GameEventManager.GameEvent (LifeEnd);
		GameEventManager.GameEnd += new GameEventManager.GameEvent (GameEnd);
		GameEventManager.GameRestart += new GameEventManager.GameEvent (GameRestart);
		gameObject.AddComponent("TouchManager");
        tm = GetComponent<TouchManager> ();
		if(GameEventManager.music){
			GameObject.FindWithTag("music").audio.volume = 0.75f ;
		}else {
			GameObject.FindWithTag("music").audio.volume = 0.0f ;
		}
		
		collectablecount = 0;
		jewelcount = 0;
		lifecount = 0;
		lifebounuscount = 0;
		scorecount = 0;
		GameEventManager.lifebouns = 0;
		GameEventManager.TriggerGameStart();
	}

	private void OnDestroy () {
		GameEventManager.GameStart -= new GameEventManager.GameEvent (GameStart);
		GameEventManager.GamePause -= new GameEventManager.GameEvent (GamePause);
		GameEventManager.GameResume -= new GameEventManager.GameEvent (GameResume);
		GameEventManager.LifeEnd -= new GameEventManager.GameEvent (LifeEnd);
		GameEventManager.GameEnd -= new GameEventManager.GameEvent (GameEnd);
		GameEventManager.GameRestart -= new GameEventManager.GameEvent (GameRestart);
	}
	
	
	private void Awake()
	{
		moveDirection = Vector3.right;		
	}
	
	void OnLevelWasLoaded(int level)
    {
		canJump = true ;
		canSlide = true ;
    }
	
	// here all the calculations are done .. for the movements of the player
	private void Update () {
		// Destroy is deferred to the end of the frame, so after a resume here colnePrefab is still
		// non-null in the next check and the same Escape press does not pause again.
		if (colnePrefab != null && Input.GetKeyUp(KeyCode.Escape)){
			GameEventManager.TriggerGameResume();
		}
		
		if(colnePrefab == null && Input.GetKeyUp(KeyCode.Escape) && GameEventManager.canPause && !pauseGame ){
			print("888888" + Time.time);
			// A time scale of 0 freezes deltaTime movement and WaitForSeconds, but Update still
			// runs, so Escape can still resume.
			Time.timeScale = 0.0F;
			GameEventManager.TriggerGamePause();
		}
		
		// Set by waiting once a life has ended, so the body keeps falling even though the death
		// branch below skips movement.
		if(endLifeGravity){
			applyGravity() ;
		}
		
		// More than one second on a vine marks it as hit.
		if(swinging && Time.time > vinehittime + 1 ) {
			vinehit = true;
		}
		
		
		if(pauseGame || remenu){
			GameObject.FindWithTag("music").audio.volume = 0.0f ;
		}
		if(!pauseGame && GameEventManager.music && !GameEventManager.gameOver && !remenu ){
			GameObject.FindWithTag("music").audio.volume = 0.75f ;
		}
		if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("Fire1"))
		{
			if(!GameEventManager.firstJump){
			}
		}
		
		
		// Every 10 seconds of unpaused time, ads are hidden or shown depending on the handler's
		// addsHide flag.
		if(!pauseGame) {
			if(AdvertisementHandler.addsEnabeld) {
				if(AdvertisementHandler.addsHide) {
					if(Time.time-addstime > 10 ) {
						AdvertisementHandler.HideAds();
						addstime = Time.time ;
						}	
					
				}else {
					if(Time.time-addstime > 10) {
						AdvertisementHandler.ShowAds();
						addstime = Time.time ;
					}
				}
			}
			if(!death) {
				if (!GameEventManager.gameOver) {
					// With a start point of 0, a total distance of 500 and x = 125, progress is
					// 25%, and a 200-pixel bar moves the marker 50 pixels from its start.
					GameEventManager.playerDistance = transform.position.x - GameEventManager.startPoint ;
						
					GameEventManager.playerProgress = (GameEventManager.playerDistance/GameEventManager.totalDistance)*100 ;
					
					GameEventManager.barProgress = (GameEventManager.playerProgress/100)*barwidth ;
					GameObject.Find("hudmowgli").transform.GetComponent<GUIPositionScale>().posX = startBarPosition + GameEventManager.barProgress ;
				}
				// While swinging, gravity and Move are skipped, so the controller is not moved
				// here.
				if(!swinging){
					applyGravity() ;
				}
				
				
				// Keeps the player on the z = 0 plane.
				if(transform.position.z != 0.0f){
					Vector3 tempVec = transform.position ;
					tempVec.z = 0.0f ;
					transform.position = tempVec;
				}
				
				// Restores the standing capsule (height 6.3, radius 0.81), and applySlide2Run
				// clears sliding.
				if(sliding ){
					if(transform.localPosition.x - curSlideDistance >= slideDistance) {
						controller.height = 6.3f;
						controller.radius = 0.81f;
						controller.center =  new Vector3(-0.21f, 3.24f,-0.13f) ;
						
						playerControl = true ;
						SendMessage("applySlide2Run", SendMessageOptions.DontRequireReceiver);
						
					}	
				}
				
				// Landing after a jump fall clears all jump flags, which is what allows the next
				// jump and double jump.
				if (grounded) 
				{
					transform.rotation = Quaternion.identity ;
					swingjump = false;
					boostGravity = 0.0f ;
					
					if(jumpingfall ){
						jumpingfall = false ;
						jumping = false ;
						djumping = false;
						
					}
					// Runs only when nothing blocks it. After a rock hit, the first landing goes
					// through rockLand instead.
					if (landed && !wallhit && !wait && !sliding && !inPause) {
						if(rockhit) {
							print("rock landinngnngnng");
							rockLand();
						} else {
							SendMessage("applyMovement", SendMessageOptions.DontRequireReceiver);
						}
					} else {
						running = false ;
					}
					
					if(wallhit){
						controller.height = 6.3f;
						controller.radius = 0.81f;
						controller.center =  new Vector3(-0.21f, 3.24f,-0.13f) ;
						
						SendMessage("applyIdle", SendMessageOptions.DontRequireReceiver);
					}
					// tm.jump holds the gesture as text; only "jump" and "slide" are acted on
					// here.
					if (tm.jump == "jump" && canJump) {
						controller.height = 6.3f;
						controller.radius = 0.81f;
						controller.center =  new Vector3(-0.21f, 3.24f,-0.13f) ;
						sideNoFall = true ;
						jumping = true ;
						SendMessage("applyJump", jumpHeight, SendMessageOptions.DontRequireReceiver);
					}
					// Shrinks the capsule to pass under obstacles. On Sloping ground the radius
					// stays 0.81 with a different centre.
					if(tm.jump == "slide" && !sliding && canSlide && !wallhit) {
						curSlideDistance = transform.localPosition.x ;
						sliding = true ;
						sideCollision = false ;
						SendMessage("applySlide", SendMessageOptions.DontRequireReceiver);
						if(collisionTag != "Sloping"){
							controller.height = 3.5f ;
							controller.radius = 1.75f;
							controller.center =  new Vector3(0.85f, 1.92f,-0.23f) ;
						}else {
							controller.height = 3.51f ;
							controller.radius = 0.81f ;
							controller.center =  new Vector3(-0.27f, 1.92f,-0.23f) ;
						}
					}
				}else{
					running = false ;
					// Jumping off a vine detaches the player from its parent, restores the
					// standing capsule and rotates it upright.
					if(swinging) {
						applyswing = false ;
						if (tm.jump == "jump" && canJump) {
							swingjump = true ;
							transform.parent = null ;
							controller.height = 6.3f;
							controller.radius = 0.81f;
							controller.center = new Vector3(-0.21f, 3.24f,-0.13f);
							float targetXangle = 0.0f;
							float targetZangle = 0.0f;
							Quaternion targetRotation = Quaternion.Euler( targetXangle,0, targetZangle);
							// Slerp clamps t to 1, and at 60 fps deltaTime*100 is about 1.67, so
							// the rotation snaps upright in one frame.
							transform.rotation = Quaternion.Slerp(transform.rotation,targetRotation,Time.deltaTime*100.0f);
							SendMessage("applyJump", jumpHeight, SendMessageOptions.DontRequireReceiver);
						}
						
					}
					// djumping is cleared only on landing after a jump fall, which limits each
					// airborne phase to one extra jump.
					if(jumping && !djumping && canDoubleJump && tm.jump == "jump"  && canJump) {
						djumping = true ;
						sideNoFall = true ;
						jumping = true ;
						SendMessage("applyJump", dubleJumpHeight, SendMessageOptions.DontRequireReceiver);
					}
					// After a jump, a falling y velocity starts the fall animation. Otherwise a
					// 5-unit downward raycast that finds nothing means the player walked off an
					// edge.
					if(moveDirection.y < 0.0f && (jumping || djumping)) {
						SendMessage("applyJumpFall", SendMessageOptions.DontRequireReceiver);
					}else if(!jumpingfall && ! rockhit  && !sliding){
						Vector3 down = transform.TransformDirection(Vector3.down);
						
						if( !Physics.Raycast(transform.position, down,5.0f)){
							SendMessage("applyJumpFall", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}		
	}
	
	/// <summary>
	/// Restores the standing capsule and clears control, undoing the low capsule set by
	/// applyRockHit.
	/// </summary>
	public void adjustcontroler(){


						control =false;
						controller.height = 6.3f;
						controller.radius = 0.81f;
						controller.center =  new Vector3(-0.21f, 3.24f,-0.13f) ;



	}
	/// <summary>
	/// Update sends this every falling frame, so it only latches the flag; the grounded branch
	/// clears it.
	/// </summary>
	public void applyJumpFall(){
		if(!jumpingfall) {
			jumpingfall = true ;
		}

	
	}
	public void didLand () {
		
		
	}
	
	/// <summary>
	/// If the life ended during a rock hit, death is applied here on landing instead of in LifeEnd.
	/// </summary>
	public void rockLand () {
		if(lifeends) {
			lifeends = false;
			GameEventManager.canPause = false ;
			death = true ;
			moveDirection.x = 0 ;
			playerControl = false ;
			GameEventManager.deathCondition = "lifesover";
			SendMessage("RockLifeEnd", SendMessageOptions.DontRequireReceiver);
		}else {
			SendMessage("rockLanding", SendMessageOptions.DontRequireReceiver);
		}
	}
		
	/// <summary>
	/// Waits a third of the given time, so 3 gives a 1-second wait.
	/// </summary>
	public IEnumerator waiter (float waittime) {
		yield return StartCoroutine(waiting(waittime/3)) ;
	}
	

	/// <summary>
	/// Ends the wait, then for a lost life turns on falling gravity, waits 2 seconds and turns the
	/// pause prefab into a game-over menu.
	/// </summary>
	IEnumerator waiting (float waitTime) {
		yield return new WaitForSeconds(waitTime);
    	wait = false;
		if(dead){
			death = true ;	
		}
		if(lifeends){
			endLifeGravity = true ;
			yield return new WaitForSeconds(2);
			GameObject[] gos;
      		// Menus left from earlier lost lives are removed by tag before a new one is made.
      		gos = GameObject.FindGameObjectsWithTag("restartmenu");
      		foreach (GameObject go in gos)
      		  	Destroy(go.gameObject);
			
			GameObject.FindWithTag("music").audio.volume = 0.0f ;
			
			try{
				// The catch lets the menu still appear if the mesh path is absent.
				players.transform.Find("jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").transform.renderer.enabled = false ;
			} catch {
				
			}
			if(GameEventManager.music){
				GameObject.Find("pausesound").transform.audio.PlayOneShot(GameObject.Find("pausesound").transform.audio.clip);
			}
			
			
			colneRePrefab = (GameObject) Instantiate(pausePrefab);
			// The tag lets a later lost life find and destroy this menu.
			colneRePrefab.tag = "restartmenu" ;
			colneRePrefab.transform.FindChild ("resume").transform.guiTexture.enabled = false ;
			colneRePrefab.transform.FindChild ("resume").transform.gameObject.active = false;
			colneRePrefab.transform.FindChild ("eresume").transform.guiTexture.enabled = true;
			colneRePrefab.transform.FindChild ("gameover").transform.guiTexture.enabled = true;
			colneRePrefab.transform.FindChild ("pmowgli").transform.guiTexture.enabled = false;
			lifeends = false ;
			// remenu keeps the music muted through Update.
			remenu= true ;
		}
	}	
	/// <summary>
	/// Hides the HUD, scales three scores by 100 and counts each figure up in steps of 100 with
	/// short pauses. A WaitForSeconds this short resumes on the next frame, so this is about one
	/// step per frame.
	/// </summary>
	IEnumerator waitingScoreDisplay (float waitTime) {
		yield return new WaitForSeconds(waitTime);
		GameObject.Find("HUD_Bar").transform.gameObject.SetActiveRecursively(false);
		GameObject.Find("HUD_Life").transform.gameObject.SetActiveRecursively(false);
		GameObject.FindWithTag("music").audio.volume = 0.0f ;
		
		// These multiply GameEventManager's stored values in place, so a second run would scale
		// them again.
		GameEventManager.collectablesScore *= 100 ;
		
		GameEventManager.jewelScore *= 100 ;
		GameEventManager.lifeScore *= 100 ;
		
		scorecolnePrefab = (GameObject) Instantiate(scorePrefab);
		
		if(GameEventManager.music){
			GameObject.Find("scoresound").transform.audio.PlayOneShot(GameObject.Find("scoresound").transform.audio.clip);
		}
		
		print("/*/*/*/*/-------------//////////////--------------------------////////////////////--------/");
		// The text shows count+100 before the count moves, so 3 collectables (300) display 100,
		// 200, 300 and the loop stops at 300.
		while(collectablecount < GameEventManager.collectablesScore ) {
			scorecolnePrefab.transform.FindChild ("fruitsText").transform.guiText.text = string.Empty + (collectablecount+100);
			scorecolnePrefab.transform.FindChild ("fruitsText").transform.guiText.fontSize = Screen.width/32;
			collectablecount+=100 ;
			yield return new WaitForSeconds(0.005f);
		}
		yield return new WaitForSeconds(0.5f);
		while(jewelcount < GameEventManager.jewelScore ) {
			scorecolnePrefab.transform.FindChild ("jewelsText").transform.guiText.text = string.Empty + (jewelcount+100);
			scorecolnePrefab.transform.FindChild ("jewelsText").transform.guiText.fontSize = Screen.width/32;
			jewelcount+=100 ;
			yield return new WaitForSeconds(0.005f);
		}
		yield return new WaitForSeconds(0.5f);
		while(lifecount < GameEventManager.lifeScore ) {
			scorecolnePrefab.transform.FindChild ("livesText").transform.guiText.text = string.Empty + (lifecount+100);
			scorecolnePrefab.transform.FindChild ("livesText").transform.guiText.fontSize = Screen.width/32;
			lifecount+=100 ;
			yield return new WaitForSeconds(0.005f);
		}
		
		// The life bonus is neither scaled nor preceded by a pause.
		while(lifebounuscount < GameEventManager.lifebouns ) {
			scorecolnePrefab.transform.FindChild ("livebonusText").transform.guiText.text = string.Empty + (lifebounuscount+100);
			scorecolnePrefab.transform.FindChild ("livebonusText").transform.guiText.fontSize = Screen.width/32;
			lifebounuscount+=100 ;
			yield return new WaitForSeconds(0.005f);
		}
		
		
		yield return new WaitForSeconds(0.5f);
		while(scorecount < GameEventManager.gameScore ) {
			scorecolnePrefab.transform.FindChild ("scoreText").transform.guiText.text = string.Empty + (scorecount+100);
			scorecolnePrefab.transform.FindChild ("scoreText").transform.guiText.fontSize = Screen.width/32;
			scorecount+=100 ;
			yield return new WaitForSeconds(0.005f);
		}
		yield return new WaitForSeconds(0.5f);
		// With a maximum of 2000, gold needs more than 1900, silver more than 1500, and anything
		// else gets bronze.
		if(GameEventManager.gameScore > GameEventManager.maxscore * 95/100){
			scorecolnePrefab.transform.FindChild ("medal").transform.guiTexture.texture = goldTrophy;
		}else if(GameEventManager.gameScore > GameEventManager.maxscore * 75/100){
			scorecolnePrefab.transform.FindChild ("medal").transform.guiTexture.texture = silverTrophy;
		}else {
			scorecolnePrefab.transform.FindChild ("medal").transform.guiTexture.texture = bronzeTrophy;
		}
	}
	
	/// <summary>
	/// playerControl is set first so that applySpeed takes effect: forward speed becomes 8.5, and
	/// the 35 sent by applySideCollision gives an upward speed of 17.5. The capsule is made low and
	/// shifted.
	/// </summary>
	public void applyRockHit(float jumpheight){
		playerControl = true ;
		sliding = false ;
		rockhit = true ;
		control = true ;
		controller.height = 3.15f;
		controller.radius = 0.81f;
		controller.center =  new Vector3(-0.21f, 1.29f,-2.11f) ;
		sideCollision =true ;
		playsound(rockhits);
		applySpeed(8.5f);
		moveDirection.y = jumpheight/2;
		if(moveDirection.x == 0){
			moveDirection.x=1 ;
		}
	}
	/// <summary>
	/// Stone is passed on as a rock hit. Bushes remove control and fix the forward speed at half
	/// the run speed (7.5 by default), which later applySpeed calls leave alone.
	/// </summary>
	public void applySideCollision(string tagname) {
		
		
		if(tagname == "Stone") {
			SendMessage("applyRockHit",35f, SendMessageOptions.DontRequireReceiver) ;
		}else if(tagname == "Bushes") {
			playsound(fumble);
			playerControl = false ;
			moveDirection = Vector3.right;
			moveDirection *= (runSpeed/2);
		}
	}
	
	/// <summary>
	/// Integrates gravity and moves once per call. With 25 + 10 at a deltaTime of 0.02, y velocity
	/// drops by 0.7 per frame.
	/// </summary>
	private void applyGravity() {
		
		// While inPause, Move is skipped and the stale collisionflag still decides wallhit below.
		if(!inPause) {
			try {
				moveDirection.y -= (gravity + boostGravity)* Time.deltaTime;
				flags = controller.Move(moveDirection * Time.deltaTime);
				grounded = ((flags & CollisionFlags.CollidedBelow) != 0) ;
				collisionflag = string.Empty+flags ;
			}catch {
				
			}
		}
		
		
		
		
		wallhit = false ;
		// Only an exact text of "CollidedSides" or "5" sets wallhit; any other flag text leaves it
		// false.
		if(collisionflag == "CollidedSides") {
			wallhit = true ;
		}

		if(collisionflag == "5") {
			wallhit = true ;
			
			if(collisionPosition != transform.localPosition) {
				collisionPosition = transform.localPosition ;
			}
		}		
	}
	/// <summary>
	/// Forward speed becomes runSpeed unless control is off, and vertical speed is reset to 0.
	/// </summary>
	private void applySlide() {
		applySpeed(runSpeed);
	}
	private void applySlide2Run() {
		sliding = false ;
	}
	
	
	
	/// <summary>
	/// Sent on each grounded running frame by Update; it clears rockhit and refreshes the forward
	/// speed.
	/// </summary>
	private void applyMovement() {
		rockhit = false ;
		
		// The footstep and its dust start a run; while it goes on, only the speed is kept.
		if(!running) {
			playsound(footsteps);
			Instantiate(vfx_dustfoot, transform.position, Quaternion.identity);
		}
		running = true ;
		sideCollectablesHit = false ;
		applySpeed(runSpeed);
	}
	
	
	/// <summary>
	/// applySpeed replaces the whole vector, so it must come before y is set. A jumpHeight of 18
	/// against gravity 25 peaks after about 0.72 s.
	/// </summary>
	private void applyJump (float jumpheight) {
		playerControl = true ;
		sideCollision =false ;
		applySpeed(jumpSpeed);
		moveDirection.y = jumpheight ;
		if(moveDirection.x == 0 && !wallhit){
			moveDirection.x=1 ;
		}
		// On a vine playerControl is false, so applySpeed did nothing and the forward speed is set
		// directly.
		if(swinging){
			moveDirection.x=jumpSpeed ;
		}
		
		
		
		swinging = false ;
		vinehit = false ;
		vinehittime = 0 ;
		
	}
	/// <summary>
	/// Sets the velocity to (curspeed, 0, 0), which also discards any vertical speed.
	/// </summary>
	private void applySpeed(float curspeed) {
		if(playerControl){
			moveDirection = Vector3.right;
			moveDirection *= curspeed;
		}
	}
	
	/// <summary>
	/// Stops all motion and records the grab time that Update compares against one second.
	/// </summary>
	public void applyVineSwing() {
		playerControl = false ;
		vinehittime = Time.time ;
		controller.height = 3.5f;
		controller.radius = 1.2f ;
		controller.center =  new Vector3(1.7f, 5.31f,-3.0445f) ;
		
		moveDirection = Vector3.zero ;
		swinging = true ;
	}
	
	
	
	/// <summary>
	/// While lives remain, it records the tag and surface of each contact and steers the player
	/// down steep slopes.
	/// </summary>
	private void OnControllerColliderHit (ControllerColliderHit hit) {
		
		if(!GameEventManager.liveOver) {
			// This is the angle between the contact normal and straight up: flat ground gives 0,
			// so only a slope steeper than 30 degrees passes the test below.
			angle = Vector3.Angle(hit.normal,Vector3.up );
			
			collisionTag = hit.collider.tag ;
			
			
			if(hit.collider.tag == "Fruit") {
				sideCollectablesHit = true ;
			}
			
			if(hit.collider.tag == "Sloping"){
				// A 45-degree normal gives (1, -0.707, 0), which normalizes to (0.816, -0.577, 0);
				// scaled by 15, y becomes -8.66 and x is then forced to 15. With sideCollision, x
				// starts at 0 and y becomes -15.
				if(angle > 30) {	
				
					playerControl = false ;
					Vector3 slopeNormal = Vector3.right;
					if(sideCollision) {
						slopeNormal.x = 0 ;
					}
					slopeNormal.y = -hit.normal.y ;
					slopeNormal.z = 0 ;
					slopeNormal = slopeNormal.normalized ;
					moveDirection = slopeNormal ;
					moveDirection *= runSpeed ;
					moveDirection.x = runSpeed;
					
				}else {
					playerControl =true ;
				}
			}
			
			
			
			// The last ground or slope touched is kept for other scripts.
			if(hit.collider.tag == "Ground" || hit.collider.tag=="Sloping") {
				colGameObject = hit.gameObject ;
			}
		}
	}
	
	
	/// <summary>
	/// The catch swallows any failure, such as a missing object, so the remaining resets would be
	/// skipped.
	/// </summary>
	void GameStart () {
		try{
			tm.initials ();
			GameEventManager.lifeScore = 3 ;
			print("started");
			Time.timeScale = 1.0F;
			
			GameEventManager.startPoint = transform.position.x ;
			GameEventManager.endPoint = GameObject.Find("PlatformEnd").transform.position.x ;
			print ("===============>" + GameEventManager.startPoint + " "+GameEventManager.endPoint) ;
			// Total distance is end x minus start x, which sets the scale for the progress bar.
			GameEventManager.totalDistance =   GameEventManager.endPoint - GameEventManager.startPoint;
					
			startBarPosition = GameObject.Find("hudmowgli").transform.GetComponent<GUIPositionScale>().posX ;
			
			barwidth = GameObject.Find("hudbar").transform.guiTexture.pixelInset.width;
			
			
			GameEventManager.deathCondition = string.Empty;
			
			GameEventManager.gameScore = 0;
			GameEventManager.collectablesScore = 0;
			GameEventManager.jewelScore = 0;
			GameEventManager.lifeScore = 3;
			
			GameEventManager.gameOver = false ;
			GameEventManager.liveOver = false ;
			GameEventManager.canPause = true ;
			
			instructHelp = false ;
			strated = false ;
		} catch {
			
		}
	}
	
	/// <summary>
	/// Puts the camera back, removes the game-over menu and resets state. GameStart stays
	/// subscribed while the other handlers are detached.
	/// </summary>
	void GameRestart () {
        GameObject.Find("camera").transform.position = new Vector3(GameEventManager.camX, GameEventManager.camY, GameEventManager.camZ);
		
		try{
			Destroy(colneRePrefab.gameObject);
		} catch {
			
		}
		Time.timeScale = 1.0F;
		GameEventManager.canPause = true ;
		GameEventManager.gameOver = false ;
		GameEventManager.liveOver = false ;
		GameEventManager.collectablesScore = 0;
		GameEventManager.deathCondition = string.Empty;
		GameEventManager.GamePause -= new GameEventManager.GameEvent (GamePause);
		GameEventManager.GameResume -= new GameEventManager.GameEvent (GameResume);
		GameEventManager.LifeEnd -= new GameEventManager.GameEvent (LifeEnd);
		GameEventManager.GameEnd -= new GameEventManager.GameEvent (GameEnd);
		GameEventManager.GameRestart -= new GameEventManager.GameEvent (GameRestart);
		GameEventManager.InstructPause -= new GameEventManager.GameEvent (InstructPause);
		GameEventManager.InstructResume -= new GameEventManager.GameEvent (InstructResume);
		GameEventManager.endPoint = GameObject.Find("PlatformEnd").transform.position.x ;
		// startPoint is not measured again here, so distance counts from the first start.
		GameEventManager.totalDistance =   GameEventManager.endPoint - GameEventManager.startPoint;
		
		startBarPosition = GameObject.Find("hudmowgli").transform.GetComponent<GUIPositionScale>().posX ;
		tm.initials();
	}
	
	/// <summary>
	/// Marks the vine as hit after the given delay.
	/// </summary>
	public IEnumerator vinewaiter (float waittime) {
		print("waiterrrr"+ Time.deltaTime) ;
		yield return new WaitForSeconds(waittime);
		vinehit = true ;
		
	}
	
	/// <summary>
	/// Blocks pausing and begins the score tally after 2 seconds.
	/// </summary>
	void GameEnd () {
		AdvertisementHandler.DisableAds();
		GameEventManager.canPause = false ;
		try{
			
			StartCoroutine(waitingScoreDisplay(2));
		} catch {
			
		}
		tm.initials();
	}
	
	
	/// <summary>
	/// Sets lifeends for waiting and rockLand. During a rock hit, stopping the player is left to
	/// rockLand.
	/// </summary>
	void LifeEnd () {
		AdvertisementHandler.DisableAds();
		
		lifeends = true ;
		playsound(deathshock);
		print("life enddddaaassssssssss");
		GameEventManager.canPause = false ;
		if(!rockhit){
			death = true ;
			moveDirection.x = 0 ;
			playerControl = false ;
		}
		
		
		tm.initials();
	}
	/// <summary>
	/// Uses the single AudioSource clip, so each new sound cuts off the previous one.
	/// playdeathsound uses PlayOneShot, which overlaps.
	/// </summary>
	public void playsound(AudioClip snd) {
		try {
			if(GameEventManager.sounds) {
				audio.clip = snd;
				audio.Play();
				audio.loop = false ;
			}
		} catch {
			
		}
		
	}
	
	public void playdeathsound() {
		if(GameEventManager.sounds){
			audio.PlayOneShot(lifeloosesound);
		}
	}
	
	/// <summary>
	/// Only the first request creates a menu. Stale pause menus are removed by tag before a new one
	/// is made.
	/// </summary>
	void GamePause() {
		
		if(!pauseGame) {
			pauseGame = true ;
			AdvertisementHandler.DisableAds();
			
			GameObject[] gos;
      		gos = GameObject.FindGameObjectsWithTag("pausemenu");
      		foreach (GameObject go in gos)
      		  	Destroy(go.gameObject);
			
			
			colnePrefab = (GameObject) Instantiate(pausePrefab);
			colnePrefab.tag = "pausemenu" ;
			
			try {
				colnePrefab.transform.FindChild ("eresume").transform.gameObject.active = false;
			} catch {
				
			}
			if(GameEventManager.music){
				GameObject.Find("pausesound").transform.audio.PlayOneShot(GameObject.Find("pausesound").transform.audio.clip);
			}
		}
		
		
	}
	
	
	/// <summary>
	/// Restarts the ad timer so the 10-second count starts from the resume.
	/// </summary>
	void GameResume() {
		if(pauseGame) {
		
		
			AdvertisementHandler.EnableAds();
			addstime = Time.time;
		
			print("4444444" + Time.time);
			GameObject.Find("pausesound").transform.audio.Stop() ;
			
			pauseGame = false ;
			Time.timeScale = 1.0F;
			Destroy(colnePrefab.gameObject);
 		}
		tm.initials();
	}
	
	void InstructPause() {
		
	}
	
	void InstructResume() {
	}
}
