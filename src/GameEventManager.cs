/*
 * Holds the game's global state as static fields, plus parameterless static events that scene
 * components subscribe to. A script raises an event through its Trigger method, which calls every
 * subscriber synchronously and does nothing when none are attached. Components read and write
 * fields such as lives, lifeScore, blinking and deathCondition directly. Being static, these
 * values outlive scene loads until code resets them.
 */
using UnityEngine;

public static class GameEventManager  {

	#region  Delegate, textureName, score elements
	public delegate void GameEvent();

	/// <summary>
	/// Set to "pitfall" or "lifesover" before LifeEnd is triggered.
	/// </summary>
	public static string deathCondition=string.Empty;
	public static int gameScore;
	public static int collectablesScore;
	public static int jewelScore;
	/// <summary>
	/// Starts equal to lives; the collision code copies lives into it after each loss.
	/// </summary>
	public static int lifeScore=3;
	public static int lifebouns;
	public static bool gameOver;
	public static bool liveOver;
	public static float startPoint;
	public static float endPoint;
	public static float totalDistance;
	public static float playerDistance;
	public static float playerProgress;
	public static float barProgress;
	public static int loadlevel;

	/// <summary>
	/// True while the damage blink runs; hits during it do not cost a life.
	/// </summary>
	public static bool blinking;

	public static float camX;
	public static float camY;
	public static float camZ;

	public static bool isProfileCreated;
	public  static int maxscore;

	public  static bool firstJump;
	
	#endregion
	
	public static int gameLevels=45;
	public static int currentLevel=1;
	public static int lives=3;
	public  static bool created=false;
	
	public static bool sounds=true;
	public static bool music=true;
	public  static string currentMenu=string.Empty;
	public static bool canPause=true;

	
	/// <summary>
	/// Subscribers must unsubscribe when destroyed, or the static delegate keeps calling the
	/// destroyed component.
	/// </summary>
	public static event GameEvent GameStart;
	public static event GameEvent GameRestart;
	public static event GameEvent LifeEnd;
	public static event GameEvent GamePause;
	public static event GameEvent GameEnd;
	public static event GameEvent GameResume;
	public static event GameEvent GameOver;
	public static event GameEvent FallOff;
	public static event GameEvent CollisionEvent;
	public static event GameEvent DecreaseLife;
	public static event GameEvent InstructPause;
	public static event GameEvent InstructResume;
	
	
	#region TriggerCycles

	public static void TriggerGameStart ()
	{
		
		// An event with no subscribers is null, and invoking it would throw
		// NullReferenceException.
		if (GameStart != null) {
			GameStart ();
		}
	}
	
	public static void TriggerLifeEnd ()
	{
		
		if (LifeEnd != null) {
			LifeEnd ();
		}
	}

	public static void TriggerDecreaseLife(){
		if (DecreaseLife != null) {
			DecreaseLife();
		}
	}

	public static void TriggerGameEnd ()
	{
		
		if (GameEnd != null) {
			GameEnd ();
		}
	}
	
	public static void TriggerGameRestart ()
	{
		if (GameRestart != null) {
			GameRestart ();
		}
	}
	
	public static void TriggerGameOver ()
	{
		if (GameOver != null) {
			GameOver ();
		}
	}
	 
	public static void TriggerGamePause ()
	{
		if (GamePause != null) {
						GamePause ();
						
				}
	}


	public static void TriggerInstructPause ()
	{
		if (InstructPause != null) {
			InstructPause ();
			
		}
	}

	public static void TriggerInstructResume ()
	{
		if (InstructResume != null) {
			InstructResume ();
			
		}
	}
	
	public static void TriggerGameResume ()
	{
		if (GameResume != null) {
			GameResume ();
				
		}
	}

	public static void TriggerCollisionEvent ()
	{
		if (CollisionEvent != null) {
			CollisionEvent ();
			
		}
	}
	
	public static void TriggerFallOff ()
	{

		if (FallOff != null) {
			FallOff ();
			
		}
	}
	#endregion

}
