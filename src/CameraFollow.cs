/*
 * Moves the camera after the player and scrolls three parallax background layers. Each frame,
 * unless paused, over or at life end, the camera damps toward the target plus dist and adds the
 * offsets measured at Start. Layers tagged bg1, bg2 and bg3 drift left at their own speeds. When
 * the player is stopped by a wall or vine, dist grows each frame so the camera pulls ahead, and
 * once it is far enough ahead, LifeEnd is fired. GameEventManager handlers only set the local
 * flags that gate Update.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target ;
	public GameObject player;
	float yVelocity, xVelocity;
	[System.NonSerialized]
	public GameObject[] bg1,bg2,bg3;
	public float smoothTime = .3f;
	/// <summary>
	/// In this declaration only movspeed gets the 0.3 default; the three layer speeds default to 0.
	/// </summary>
	public float bg1move,bg2move,bg3move,movspeed = .3f;
	float speed1,speed2,speed3;
	float[] bg1Velocity,bg2Velocity,bg3Velocity;
	[System.NonSerialized]
	public float dist;
	bool falloff = false;
	float xDistance;
	float yDistance;
	bool pauseGame;
	bool lifeend =false;
	
	// Use this for initialization
	void Start () {
		GameEventManager.FallOff += new GameEventManager.GameEvent(FallOff);
		GameEventManager.GamePause += new GameEventManager.GameEvent(GamePause);
		GameEventManager.GameResume += new GameEventManager.GameEvent(GameResume);
		GameEventManager.InstructPause += new GameEventManager.GameEvent(InstructPause);
		GameEventManager.InstructResume += new GameEventManager.GameEvent(InstructResume);
		
		GameEventManager.LifeEnd += new GameEventManager.GameEvent(LifeEnd);
		
		player =  GameObject.FindWithTag("Player");
		
		bg1 = GameObject.FindGameObjectsWithTag("bg1");
		bg2 = GameObject.FindGameObjectsWithTag("bg2");
		bg3 = GameObject.FindGameObjectsWithTag("bg3");
		bg1Velocity = new float[bg1.Length];
		bg2Velocity = new float[bg2.Length];
		bg3Velocity = new float[bg3.Length];
		
		// The offsets are taken once from the start positions; the vertical one is raised by 1.5
		// units.
		xDistance = transform.position.x - target.position.x;
		yDistance = transform.position.y - target.position.y +1.5f;
		
		
		// This is an exact float comparison: only an aspect equal to 5f/3f gets a field of view of
		// 42, and anything else gets 38.
		if(GetComponent<Camera>().aspect == 5f/3f){
			GetComponent<Camera>().fieldOfView = 42;
		}else{
			GetComponent<Camera>().fieldOfView = 38;
		}
		
	}

	void OnDestroy () {
		GameEventManager.FallOff -= new GameEventManager.GameEvent(FallOff);
		GameEventManager.GamePause -= new GameEventManager.GameEvent(GamePause);
		GameEventManager.GameResume -= new GameEventManager.GameEvent(GameResume);
		GameEventManager.InstructPause -= new GameEventManager.GameEvent(InstructPause);
		GameEventManager.InstructResume -= new GameEventManager.GameEvent(InstructResume);
		GameEventManager.LifeEnd -= new GameEventManager.GameEvent(LifeEnd);
	}
	
	// Update is called once per frame
	void Update () {
		if(!pauseGame && !GameEventManager.gameOver && !lifeend){
		// Normal following stops after FallOff or while the player hits a wall or vine; the
		// wall/vine branch below still runs in those cases.
		if(!falloff && !player.GetComponent<charController>().wallhit && !player.GetComponent<charController>().vinehit){
			
		float posX = Mathf.SmoothDamp(transform.position.x ,target.position.x+dist, ref xVelocity, smoothTime);
		float posY = Mathf.SmoothDamp(transform.position.y ,target.position.y, ref yVelocity, smoothTime);
		posX = posX + xDistance ;
		posY = posY + yDistance;
		
		transform.position = new Vector3(posX,posY,transform.position.z);
		// On rockhit the layers slow to 78, 76 and 74 percent of their speeds; for example, a
		// bg1move of 10 becomes 7.8 units per second.
		if(player.GetComponent<charController>().rockhit){
			speed1 =  bg1move*.78f;
			speed2 =  bg2move*.76f;
			speed3 =  bg3move*.74f;
		}else{
			speed1 = bg1move;
			speed2 = bg2move;
			speed3 = bg3move;
		}
		// The count comes from a fresh tag search each frame, while the arrays date from Start.
		// Any exception, such as an index past the cached arrays or a destroyed object, is
		// swallowed and that entry skipped.
		for (int b = 0; b < GameObject.FindGameObjectsWithTag("bg1").Length; b++){
			try{
			
			// Each layer object keeps its own damping velocity, apart from the camera's.
			float posx = Mathf.SmoothDamp(bg1[b].transform.position.x ,bg1[b].transform.position.x - speed1 * Time.deltaTime, ref bg1Velocity[b], smoothTime);
			
			bg1[b].transform.position = new Vector3(posx,bg1[b].transform.position.y,bg1[b].transform.position.z);
			}catch{
			}
		}
		
		for (int b = 0; b < GameObject.FindGameObjectsWithTag("bg2").Length; b++){
			try{
			float posx = Mathf.SmoothDamp(bg2[b].transform.position.x ,bg2[b].transform.position.x - speed2 * Time.deltaTime, ref bg2Velocity[b], smoothTime);
			
			bg2[b].transform.position = new Vector3(posx,bg2[b].transform.position.y,bg2[b].transform.position.z);
			}catch{
			}
		}
		
		for (int b = 0; b < GameObject.FindGameObjectsWithTag("bg3").Length; b++){
			try{
			float posx = Mathf.SmoothDamp(bg3[b].transform.position.x ,bg3[b].transform.position.x - speed3 * Time.deltaTime, ref bg3Velocity[b], smoothTime);
			
			bg3[b].transform.position = new Vector3(posx,bg3[b].transform.position.y,bg3[b].transform.position.z);
			}catch{
			}
		}
		}
		if(player.GetComponent<charController>().wallhit || player.GetComponent<charController>().vinehit){
		
		// dist grows by movspeed each frame, not scaled by time, so the camera target moves 0.3
		// units further right per frame by default.
		dist += movspeed;
		float posX = Mathf.SmoothDamp(transform.position.x ,target.position.x+dist, ref xVelocity, smoothTime);
		float posY = Mathf.SmoothDamp(transform.position.y ,target.position.y, ref yVelocity, smoothTime);
		posX = posX + xDistance ;
		posY = posY + yDistance;
		
		transform.position = new Vector3(posX,posY,transform.position.z);
		// Screen.width / 31 is integer division: at a width of 1024, the limit is 33 units right
		// of the target. TriggerLifeEnd fires on the first frame past it, and LifeEnd then sets
		// lifeend, which stops all of Update.
		if(transform.position.x > target.position.x+(Screen.width/31)){
			GameEventManager.TriggerLifeEnd();
			}
		}
		}
	}
	
	void FallOff(){
		falloff = true;
	}
	
	/// <summary>
	/// Drops the FallOff, pause/resume and LifeEnd subscriptions, but keeps InstructPause and
	/// InstructResume until OnDestroy.
	/// </summary>
	void LifeEnd(){
		lifeend = true;
		GameEventManager.FallOff -= new GameEventManager.GameEvent(FallOff);
		GameEventManager.GamePause -= new GameEventManager.GameEvent(GamePause);
		GameEventManager.GameResume -= new GameEventManager.GameEvent(GameResume);
		GameEventManager.LifeEnd -= new GameEventManager.GameEvent(LifeEnd);
	}
	
	/// <summary>
	/// Both pause events set the same flag and either resume clears it, so one resume ends both
	/// kinds of pause.
	/// </summary>
	void GamePause(){
		if(pauseGame == false){
			pauseGame = true ;
		}
	}
	void InstructPause(){
		if(pauseGame == false){
			pauseGame = true ;
		}
	}
	void GameResume(){
		if(pauseGame == true){
			pauseGame = false ;
		}
	}
	void InstructResume(){
		if(pauseGame == true){
			pauseGame = false ;
		}
	}
}
