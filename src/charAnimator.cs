/*
 * Drives the player's legacy Animation component together with flags on the sibling
 * charController. Start assigns clip layers and wrap modes. Each apply method cross-fades one clip
 * in and blends competing clips to zero weight, and several also set the controller's wait flag
 * and start its waiter coroutine. Update hands control back to the controller whenever no fumble,
 * slide or slope is holding it. Event handlers are added in Start and removed in OnDestroy, so
 * GameEventManager stops calling into a destroyed object.
 */
using UnityEngine;

public class charAnimator : MonoBehaviour 
{		
	[System.NonSerialized] public charController charControl;
	private bool rolling;
	private int chk;
	private string lastAnim = string.Empty;
	
	
    void Start()
    {
        // Every other method reads charControl, so a missing charController makes Update and the
        // apply methods throw.
        charControl = GetComponent<charController>();
		GameEventManager.CollisionEvent   +=CollisionEvent;
		GameEventManager.LifeEnd+=LifeEnd;
		GameEventManager.InstructPause+=InstructPause;
		GameEventManager.InstructResume+=InstructResume;
        //ANIMATIONS 
        animation.wrapMode = WrapMode.Loop;
        
        // Run and idle share the lowest layer, so a clip on a higher layer takes precedence over
        // them while it has weight, such as slide on 5 or the hit clips on 7.
        animation["run"].layer                = -1;
        animation["idle"].layer               = -1;
		
		// SyncLayer keeps the clips on layer -1 in step, so blending between run and idle does not
		// jump between mismatched cycles.
		animation.SyncLayer (-1);
        
		animation["slide"].layer              = 5;


		animation["fumble"].layer             = 7;
		animation["rock_hitting"].layer       = 7;
		animation["rock_rolling"].layer       = 7;
		animation["rock_rolltorun"].layer     = 7;
		animation["animal_hit"].layer         = 7;
		// deathimpact and jumpsettling sit on layer 10, above every other clip, so they override
		// the jump and hit layers.
		animation["deathimpact"].layer        = 10;
		animation["deathshock"].layer         = 7;
		animation.SyncLayer (7);

        
        
		// Once clips stop after one pass. ClampForever clips, deathimpact here and jumptakeoff
		// below, hold their last frame until another clip replaces them.
		animation["fumble"].wrapMode          = WrapMode.Once;
		animation["rock_rolling"].wrapMode    = WrapMode.Once;
		animation["rock_hitting"].wrapMode    = WrapMode.Once;
		animation["rock_rolltorun"].wrapMode  = WrapMode.Once;
		animation["animal_hit"].wrapMode      = WrapMode.Once;
		animation["deathimpact"].wrapMode     = WrapMode.ClampForever;
		animation["deathshock"].wrapMode      = WrapMode.Once;

		animation["Swing"].wrapMode           = WrapMode.Loop;

		 
		
		//Jump Animations
		animation["jumptakeoff"].layer        = 9;
		animation["jumptakeoff"].wrapMode = WrapMode.ClampForever;

		animation["jumpfloat"].layer          = 9;
		animation["jumpfloat"].wrapMode = WrapMode.Loop;
		animation["jumpfloat"].speed = 1.0f;

		animation["jumpsettling"].layer       = 10;
		animation["jumpsettling"].wrapMode = WrapMode.Once;

		animation.SyncLayer (9);
		
		
		//ANIMATION SPEEDS
		animation["run"].speed                =1.35f;
		animation["jumptakeoff"].speed        =1.2f;
		animation["jumpfloat"].speed          =1.0f;
		animation["jumpsettling"].speed       =1.0f;
		
		
       animation.Stop();
    }

    void OnDestroy()
    {
		GameEventManager.CollisionEvent -= CollisionEvent;
		GameEventManager.LifeEnd -= LifeEnd;
		GameEventManager.InstructPause -= InstructPause;
		GameEventManager.InstructResume -= InstructResume;
    }
	
	void Awake()
	{

	}

    void Update()
    {
		// Runs every frame, so playerControl set to false elsewhere stays false only while fumble
		// plays, the character slides or the collision tag is "Sloping".
		if (!animation["fumble"].enabled && !charControl.sliding && charControl.collisionTag != "Sloping")
		{
			charControl.playerControl = true;
			
		}


        if (charControl.grounded) // onground behaviours
        { }
	
    } // END UPDATE


	
 	void applyJump() 
	{
           // Stopping every clip first lets the takeoff start from any state, including a swing.
           animation.Stop();
		
           animation.CrossFade("jumptakeoff");
		   lastAnim = "jumptakeoff";
		   // Blending to weight 0 fades these clips out so they do not keep mixing with
		   // jumptakeoff.
		   animation.Blend("run", 0);
		   animation.Blend("jumpfloat", 0);
		   animation.Blend("jumpsettling", 0);
        
		animation.Blend("Swing",0);

    }
	
	
	void rockLanding()
	{ print ("rtyhrtyutyutyuytutyu99999999999999999");
		
		   // Play switches to rock_rolltorun at once instead of cross-fading. The flags below then
		   // clear the rock hit and side collision and mark the character as landed.
		   animation.Play("rock_rolltorun");
		   lastAnim = "rock_rolltorun";
		   animation.Blend("rock_rolling", 0);
		charControl.sideCollision=false;
		
		   charControl.rockhit=false;
           charControl.wait = true;
		   charControl.landed=true;
		 
		     // The wait length comes from animation.clip, the component's default clip, not
		     // necessarily the clip just started.
		     StartCoroutine(charControl.waiter(animation.clip.length));
	}
	
	
	void didLand()
	{
		
           animation.CrossFade("jumpsettling");
		   lastAnim = "jumpsettling";
		   animation.Blend("jumpfloat", 0);
		   animation.Blend("animal_hit", 0);
		
		   charControl.landed=true;
		   charControl.wait = true;
		     StartCoroutine(charControl.waiter(animation.clip.length));
		     // After a settling landing, the controller's horizontal speed is set to 10.
		     charControl.moveDirection.x = 10;
	}	
	
		
	void applyMovement() 
	{
        animation.CrossFade("run");
		lastAnim = "run";
		animation.Blend("idle", 0);
        animation.Blend("jumpfloat", 0);
        animation.Blend("jumpsettling", 0);
        animation.Blend("rock_rolling", 0);
        animation.Blend("Swing", 0);
		 animation.Blend("animal_hit", 0);
	}
	
	void applySlide2Run() 
	{
        animation.CrossFade("run");
		lastAnim = "run";
        animation.Blend("slide", 0);
        animation.Blend("animal_hit", 0);


	}

   
	void applySlide() 
	{
        animation.CrossFade("slide");
		lastAnim = "slide";
        animation.Blend("run", 0);
    }
	
    void applyIdle() 
	{
        animation.CrossFade("idle");
		lastAnim = "idle";
        animation.Blend("run", 0);
        animation.Blend("slide", 0);
    }

	void applyJumpFall() 
	{		
		animation.CrossFade("jumpfloat");
		lastAnim = "jumpfloat";
	}
	
	public void animalImpact() 
	{
        print ("animmmmmm impactttt");
		// animal_hit plays once on layer 7 over the run layer, while wait stays set for the
		// default clip's length.
		animation.CrossFade("animal_hit");
		lastAnim = "animal_hit";
		animation.Blend("run", 0);
      
        charControl.wait = true;
		StartCoroutine(charControl.waiter(animation.clip.length));
	}
	
	public void deathImpact() 
	{
		
		// Changes only controller state: slide distance and horizontal speed go to zero, dead is
		// set and wait is cleared. No clip is started.
		charControl.slideDistance = 0;
		charControl.wait = false;
		charControl.dead = true;
		charControl.moveDirection.x = 0;

		
	}
	
	void applyRockRoll(float mYaxis) 
	{


		
		if (mYaxis < 0 && charControl.rockhit == true) 
		{ 
			charControl.rockhit = true; 
		}
	}
	
	void applyRockHit() 
	{
        // Stopping first cuts every running clip, so the roll starts at once instead of fading in.
        animation.Stop();
		animation.Play("rock_rolling");
		lastAnim = "rock_rolling";
    }

	void applyVineSwing()
	{ 
		animation.CrossFade("Swing");
		lastAnim = "Swing";
		animation.Blend("jumptakeoff", 0);
		animation.Blend("jumpfloat", 0);
		animation.Blend("run", 0);
		
	}
	void CollisionEvent()
	{
		
	}
	
	public void applyTumble( string  anim,string  tagname)
	{
		
		// Plays whatever clip name it is given, with that clip's layer and wrap mode, and passes
		// the collider tag on to the controller's side-collision handling.
		animation.CrossFade(anim);
		lastAnim = anim;
		charControl.applySideCollision(tagname);
		
		if (anim == "rock_hitting")
		{
			
		}
	}
	

	
	void LifeEnd()
	{
		// Any exception from the clip calls is swallowed, so the wait flag and waiter below still
		// run. deathshock plays only when deathCondition is "lifesover".
		try
		{
			if(GameEventManager.deathCondition == "lifesover")
			{
				animation.Stop();
				animation.Play("deathshock");
				lastAnim = "deathshock";
				// Zero-weight blends fade out every other clip that might still be playing,
				// leaving deathshock as the only motion.
				animation.Blend("rock_hitting", 0);
				animation.Blend("run", 0);
				animation.Blend("idle", 0);
				animation.Blend("slide", 0);
				animation.Blend("jumptakeoff", 0);
				animation.Blend("jumpfloat", 0);
				animation.Blend("jumpsettling", 0);
				animation.Blend("animal_hit", 0);		
			}
		}
		catch
		{
		}
        charControl.wait = true;
        try
        {
            StartCoroutine(charControl.waiter(animation.clip.length));
        }
        catch { }
		
	}	
	

	/// <summary>
	/// Same as LifeEnd, but it also fades fumble, rock_rolling and rock_rolltorun, which LifeEnd
	/// leaves untouched.
	/// </summary>
	void RockLifeEnd()
	{
		try
		{
			if(GameEventManager.deathCondition == "lifesover")
			{
				animation.Stop();
				animation.Play("deathshock");
				lastAnim = "deathshock";
				animation.Blend("fumble", 0);
				animation.Blend("rock_hitting", 0);
				animation.Blend("run", 0);
				animation.Blend("idle", 0);
				animation.Blend("slide", 0);
				animation.Blend("jumptakeoff", 0);
				animation.Blend("jumpfloat", 0);
				animation.Blend("jumpsettling", 0);
				animation.Blend("animal_hit", 0);
				animation.Blend("rock_rolling", 0);
				animation.Blend("rock_rolltorun", 0);
			}
		}
		catch
		{
		}
        charControl.wait = true;
        try
        {
            StartCoroutine(charControl.waiter(animation.clip.length));
        }
        catch { }


	}
	
	void InstructPause()
	{

	}
	
	void InstructResume()
	{

	}
	
}//EOC
