/*
 * Ends the run when the player enters this object's trigger, and writes scores to the shared
 * GameEventManager statics. Start sets the highest possible score for the level, and the GameEnd
 * handler computes the final score.
 */
using UnityEngine;

public class PlatformEnd : MonoBehaviour 
{
	
	private bool falloff;
	private int count;
	
    void Start() 
	{
		// Each object tagged Fruit is worth 100. The maximum adds 100 per life and 1000 more, so
		// 20 fruit and 3 lives give 2000 + 300 + 1000 = 3300.
		count = GameObject.FindGameObjectsWithTag("Fruit").Length*100;
		GameEventManager.maxscore =count+ (GameEventManager.lifeScore * 100) +1000;
		GameEventManager.FallOff  += FallOff;
		GameEventManager.GameEnd  += GameEnd;
	}

    void OnDestroy()
	{
		GameEventManager.FallOff -= FallOff;
		GameEventManager.GameEnd -= GameEnd;
	}
	
    void Update() 
	{
		
	}
	
    void OnTriggerEnter(Collider other) 
	{
		if(other.transform.tag=="Player")
		{
			// falloff turns true once FallOff runs on this object, so entering the trigger again
			// does not end the game a second time.
			if (falloff == false)
			{
				GameEventManager.TriggerFallOff ();
				GameEventManager.TriggerGameEnd ();
				
			}
		}
	}
    void FallOff() 
	{
		falloff = true;
	}
	
    void GameEnd() 
	{
		
		// Collectables are worth 100 each, jewels 500 (50 * 10) and lives 100. With 5, 2 and 3
		// that is 500 + 1000 + 300 = 1800, and exactly 3 lives adds the 1000 bonus for 2800.
		GameEventManager.gameScore = (GameEventManager.collectablesScore * 100) +( GameEventManager.jewelScore) *50*10+(GameEventManager.lifeScore  * 100);
		if(GameEventManager.lifeScore==3)
		{
			GameEventManager.lifebouns=1000;
			GameEventManager.gameScore=GameEventManager.gameScore+GameEventManager.lifebouns;
		}
	}
	
	
}//E0C
