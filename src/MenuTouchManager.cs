/*
 * Drives a touch button drawn with a GUITexture. Each frame, Update hit-tests the first touch
 * against the button and picks an action from the button's texture name and the shared
 * GameEventManager.currentMenu string: opening menus, toggling audio, choosing or deleting one of
 * three profiles, or loading a scene in the background behind a loading overlay. OnGUI repaints
 * the sound and music icons from GameEventManager flags. While profileUI is set, OnGUI also draws
 * a name entry box whose submit saves the name through the parent's PlayerPref and loads
 * LevelSelection. The static fields are shared by every button carrying this script.
 */
using UnityEngine;
using System;
public class MenuTouchManager : MonoBehaviour {
	/// <summary>
	/// These are swapped onto this button by the audio toggles. hoverTex replaces an "off" texture
	/// when a setting is turned on, and normalTex replaces an "on" texture when it is turned off,
	/// so both must be the matching art for this button.
	/// </summary>
	public Texture2D normalTex;
	public Texture2D hoverTex;

	/// <summary>
	/// Fetched from the parent in Start. Every profile read and write goes through it, so touches
	/// and the name dialog rely on Start having run.
	/// </summary>
	private PlayerPref playerpref;
	/// <summary>
	/// Only the instance that sets this draws the name dialog in its OnGUI.
	/// </summary>
	private bool profileUI=false;

	private GUITexture profTexture;

	/// <summary>
	/// Holds the text of the name field. GUI.TextField caps it at 12 characters, and the submitted
	/// value becomes the profile name.
	/// </summary>
	private string stringToEdit = "profile";

	/// <summary>
	/// Names the slot, 1 to 3, that the open name dialog will fill. With any other value, SUBMIT
	/// does nothing.
	/// </summary>
	private static int selProfile;
	
	public Font myFont;
	/// <summary>
	/// Set while a name dialog is open, so touching another profile slot cannot open a second one.
	/// It is cleared on submit.
	/// </summary>
	private static bool isUI=false;
	/// <summary>
	/// Latched true on the Play touch once any "Player Name" key for slots 1 to 3 exists. Only
	/// Start sets it back to false.
	/// </summary>
	private static bool isProfileCreated=false;
	//Level Complete Logins
	private int goldLevels; 
	/// <summary>
	/// Holds medal tallies that showProfile fills for one slot at a time and zeroes after each
	/// slot.
	/// </summary>
	private int silverLevels; 
	private int bronzeLevels; 
	
	/// <summary>
	/// Set by UpdateNextLevel so that a finished level is recorded once per instance. Nothing here
	/// clears it.
	/// </summary>
	private bool updatenext; 
	
	/// <summary>
	/// Holds the latest background load request. Update only reads it, to log its progress.
	/// </summary>
	AsyncOperation async;
	
	
	bool GuiOn; 
	bool created; 
	
	/// <summary>
	/// Set when Escape is pressed and cleared when it is released, so holding the key fires the
	/// back action once.
	/// </summary>
	private static bool keydown;
	
	// Use this for initialization
	void Start () 
	{
		
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Statics survive scene loads, so each start of the scene resets them to the main menu
		// state.
		isProfileCreated=false;
		
		GameEventManager.currentMenu="main";
		
		isUI=false;
		
		playerpref = transform.parent.GetComponent<PlayerPref>();

		AdvertisementHandler.LicenceCheck();

		// The handlers are empty, but they are subscribed to the static events here and removed in
		// OnDestroy, so the events do not call into destroyed instances.
		GameEventManager.GameResume += GameResume;
		GameEventManager.GameEnd += GameEnd;
		GameEventManager.GameRestart += GameRestart;
		GameEventManager.LifeEnd += LifeEnd;
	}

	void OnDestroy ()
	{
		GameEventManager.GameResume -= GameResume;
		GameEventManager.GameEnd -= GameEnd;
		GameEventManager.GameRestart -= GameRestart;
		GameEventManager.LifeEnd -= LifeEnd;
	}
	
	
	void Awake () 
	{
	
	}
	
	void OnBecameVisible () 
	{
		
		
	}
	
	
	void OnGUI()
	{
		
		// Re-picks the icon textures on every GUI event, so the main and pause menu icons follow a
		// change made by any button. Each Find is tested first because a scene may hold only some
		// of these objects.
		if(GameEventManager.sounds  )
		{
			if(GameObject.Find("sound"))
			GameObject.Find("sound").guiTexture.texture =transform.parent.GetComponent<mainmenumuteSounds>().mainmenuSoundOn; 
			if(GameObject.Find("psound"))
			GameObject.Find("psound").guiTexture.texture = transform.parent.GetComponent<mainmenumuteSounds>().pausemenuSoundOn; 
		}
		if(!GameEventManager.sounds  )
		{
			if(GameObject.Find("sound"))
			GameObject.Find("sound").guiTexture.texture =transform.parent.GetComponent<mainmenumuteSounds>().mainmenuSoundOff; 
			if(GameObject.Find("psound"))
			GameObject.Find("psound").guiTexture.texture = transform.parent.GetComponent<mainmenumuteSounds>().pausemenuSoundOff; 
		}
		
		
		if(GameEventManager.music  )
		{
			if(GameObject.Find("music"))
			GameObject.Find("music").guiTexture.texture = transform.parent.GetComponent<mainmenumuteSounds>().mainmenuMusicOn; 
			if(GameObject.Find("pmusic"))
			GameObject.Find("pmusic").guiTexture.texture = transform.parent.GetComponent<mainmenumuteSounds>().pausemenuMusicOn; 
		}
		
		if(! GameEventManager.music  )
		{
			if(GameObject.Find("music"))
			GameObject.Find("music").guiTexture.texture = transform.parent.GetComponent<mainmenumuteSounds>().mainmenuMusicOff; 
			if(GameObject.Find("pmusic"))
			GameObject.Find("pmusic").guiTexture.texture = transform.parent.GetComponent<mainmenumuteSounds>().pausemenuMusicOff; 
			
		}
		
		// Font sizes scale with screen width. At 1240 px wide, labels, buttons and fields use size
		// 40.
		GUI.skin.font = myFont;
		GUI.skin.label.fontSize=Screen.width/31;
		GUI.skin.button.fontSize=Screen.width/31;
		GUI.skin.textField.fontSize=Screen.width/31;
		
		if(profileUI){
			
			// The box is centred and half the screen in each direction. On an 800x480 screen it
			// spans x 200 to 600 and y 120 to 360.
			GUI.Box (new Rect ((Screen.width/2-Screen.width/2/2),(Screen.height/2-Screen.height/4),Screen.width/2,Screen.height/2), string.Empty);
			
			GUI.Label (new Rect ((Screen.width/2-Screen.width/3/2), Screen.height/3, Screen.width/4, Screen.height/5), "Enter Your Name");
			 //Text enter
			stringToEdit = GUI.TextField (new Rect (Screen.width/3+Screen.width/16,Screen.height/12+Screen.height/2.8f,Screen.width/4,Screen.height/12),stringToEdit,12); 
			
			// On submit, the name goes onto the slot's label and into storage under "Player Name".
			// The slot becomes the selected profile, the loading overlay is shown, this menu is
			// hidden, and LevelSelection loads. The three branches differ only in the slot number.
			if(GUI.Button(new Rect(Screen.width/3+Screen.width/9,Screen.height/12+Screen.height/2.18f,Screen.width/6.66f,Screen.height/12),"SUBMIT")){
				
				if(selProfile == 1){
					
					
					transform.parent.transform.Find("profileTextName1").guiText.text = stringToEdit;
					profileUI=false;
					isUI = false;
					playerpref.setProfileName(stringToEdit,1,"Player Name");
					playerpref.setSelectedProfile(1);
					
					GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
					transform.parent.gameObject.SetActiveRecursively(false);
					System.GC.Collect();
					async = Application.LoadLevelAsync("LevelSelection");
				}else if(selProfile == 2){
					
					
					transform.parent.transform.Find("profileTextName2").guiText.text = stringToEdit;
					profileUI=false;
					isUI = false;
					playerpref.setProfileName(stringToEdit,2,"Player Name");
					playerpref.setSelectedProfile(2);

					GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
					transform.parent.gameObject.SetActiveRecursively(false);
					System.GC.Collect();
					async = Application.LoadLevelAsync("LevelSelection");
				}else if(selProfile == 3){
					
					
					transform.parent.transform.Find("profileTextName3").guiText.text = stringToEdit;
					profileUI=false;
					isUI = false;
					playerpref.setProfileName(stringToEdit,3,"Player Name");
					playerpref.setSelectedProfile(3);

					GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
					transform.parent.gameObject.SetActiveRecursively(false);
					System.GC.Collect();
					async = Application.LoadLevelAsync("LevelSelection");
				}
			}
		}
	}
	
	/// <summary>
	/// Clears the slot in storage, then resets its scene objects by names built from the index; for
	/// example, index 2 gives profileTextName2. The empty-slot image and click target come back so
	/// the slot can be tapped to create a profile, and the name is blanked and the medal counts set
	/// to 0. GameObject.Find only sees active objects, so the profile menu must be showing.
	/// </summary>
	void deleteProfile(int index)
	{
		playerpref.deleteProfile(index);
		 
		
		string profileimage = "profileName" + index;
		
		string profiletext = "profileTextName" + index;
		
		string profileGoldText = "profileGoldText" + index;
		
		string profileSilverant = "profileSilverText" + index;
		
		string profileBronzetant = "profileBronzeText" + index;
		
		string profileclick = "profileclick" + index;
		
		
		
		
		GameObject.Find(profileclick).transform.guiTexture.enabled = true;
		
		GameObject.Find(profileimage).transform.guiTexture.enabled = true;
		
		 GameObject.Find(profiletext).guiText.text = "";
		 
		 GameObject.Find(profileGoldText).guiText.text = "0";
		 
		 GameObject.Find(profileSilverant).guiText.text = "0";
		 
		 GameObject.Find(profileBronzetant).guiText.text = "0";
	}
	
	/// <summary>
	/// Swaps the main menu for the profile menu, then fills in each slot from 1 to 3. A slot counts
	/// as created when its stored name is not empty; its name is then shown and the empty-slot
	/// image and click target hidden. Medal counts are filled for every slot, and text sizes use
	/// width/23, giving 40 at 920 px.
	/// </summary>
	void showProfile(){
		
		GameEventManager.currentMenu="profile";
		
		transform.parent.gameObject.SetActiveRecursively(false);
		
		GameObject.Find("profile").transform.gameObject.SetActiveRecursively(true);
		
		for(int i=1;i<=3;i++){
			string profilename = playerpref.getProfileName(i,"Player Name");
			
			//Detects Whether Profile is created.
			
			if (profilename != "" ){
				
				
				GameObject.Find("profileMenu").transform.Find("profileTextName"+i).guiText.text = profilename;
				
				GameObject.Find("profileMenu").transform.Find("profileTextName"+i).guiText.fontSize=Screen.width/23; 
				
				
				GameObject.Find("profileMenu").transform.Find("profileName"+i).transform.guiTexture.enabled = false;
				
				GameObject.Find("profileMenu").transform.Find("profileclick"+i).transform.guiTexture.enabled = false;
			}
			
			// Counts medals over levels 1 to the slot's levels played. "U" or any other letter
			// adds nothing, so medals G, S, U give 1 gold, 1 silver and 0 bronze.
			for(int j=1;j <= playerpref.getLevelsPlayed (i);j++){
				String medal = playerpref.getLevelMedal(i, j);
				print(medal+"-====-"+ j);
				if(medal=="G")
					goldLevels++;
				else if(medal =="S")
					silverLevels++;
				else if(medal=="B")
					bronzeLevels++;	
			}
			print("==>"+i+"==>"+bronzeLevels+"==>"+silverLevels+"==>" +goldLevels);
			
			var profilegoldtext = "profileGoldText" + i;
			
			var profielsilvertext = "profileSilverText" + i;
			
			var profilebronzetext = "profileBronzeText" + i;
			
			
			GameObject.Find("profileMenu").transform.Find(profilegoldtext).guiText.text = string.Empty+goldLevels;
			
			GameObject.Find("profileMenu").transform.Find(profielsilvertext).guiText.text = string.Empty+silverLevels;
			
			GameObject.Find("profileMenu").transform.Find(profilebronzetext).guiText.text = string.Empty+bronzeLevels;
			
			
			GameObject.Find("profileMenu").transform.Find(profilegoldtext).guiText.fontSize = Screen.width/23;
			
			GameObject.Find("profileMenu").transform.Find(profielsilvertext).guiText.fontSize = Screen.width/23;
			
			GameObject.Find("profileMenu").transform.Find(profilebronzetext).guiText.fontSize = Screen.width/23;
			
			
			// The tallies are fields, so they must be zeroed before the next slot or its counts
			// would include this one's.
			goldLevels=0;
			silverLevels=0;
			bronzeLevels=0;
			
		}
	}
	
	/// <summary>
	/// Rewrites each slot's isCreated value as "true" if it already reads "true" and "false"
	/// otherwise. Every slot then holds one of those two strings for the checks on profile touches.
	/// </summary>
	void createProfile(){
		for(int i=1;i<=3;i++){
			print(playerpref.getIsProfileCreated(i,"isCreated")+"<<=================>>>>>"+ playerpref.chkKey ("isCreated" + i)+ " " + i );
			if(playerpref.getIsProfileCreated(i,"isCreated") == "true"){
				playerpref.setIsProfileCreated("true",i,"isCreated");
			}else{
				playerpref.setIsProfileCreated("false",i,"isCreated");
			}
		}
	}
	
	void Update ()
	{
		
		// Only reports the progress of the latest load to the log.
		if (async!=null) {
			print ("????? " + async.progress);
		}
		

		
		
		// Whenever the profile menu's first child is active, currentMenu is forced to "profile".
		// The empty catch covers scenes with no "profile" object, where Find returns null and the
		// access throws.
		try
		{
			if((GameObject.Find("profile").transform.GetChild(0)).transform.gameObject.active==true)
			{
				GameEventManager.currentMenu="profile" ;  
			}
		}
		catch{
		
		}
		// Goes back according to the current menu. From main it opens the exit prompt, from
		// instruction it hides that page and reloads scene 0, and from credits it hides that page.
		// Any other menu reloads the current scene and returns to main. Because keydown is static,
		// only the first instance to handle the press acts.
		if (Input.GetKeyDown (KeyCode.Escape)&& !keydown) {
			keydown=true;
			
			print("esacpeee");
			print(GameEventManager.currentMenu +"cueeee"+Time.time+" "+keydown);
			if (GameEventManager.currentMenu == "main") {
				GameObject.Find("exitnew").transform.GetChild(0).gameObject.SetActiveRecursively(true);
				GameEventManager.currentMenu = "exit";
			} else if(GameEventManager.currentMenu == "instruction"){
				if((GameObject.Find("instruction").transform.GetChild(0)).transform.gameObject.active==true)
				{
				print("esacpeee1");
					GameObject.Find("instruction").transform.GetChild(0).gameObject.SetActiveRecursively(false);
					Application.LoadLevelAsync(0);
					print("esacpeee2");
				GameEventManager.currentMenu = "main";
				
				}
			}else if(GameEventManager.currentMenu == "credits"){
									if((GameObject.Find("credits").transform.GetChild(0)).transform.gameObject.active==true)
									{
										GameObject.Find("credits").transform.GetChild(0).gameObject.SetActiveRecursively(false);
										GameEventManager.currentMenu = "main";
									}
			}else {
				
					
					Application.LoadLevel(Application.loadedLevel);

					GameEventManager.currentMenu = "main";
				
			}
		}
		
		
	
		// Cleared on release so the next press acts again.
		if(Input.GetKeyUp (KeyCode.Escape))
		{
			keydown = false;
		}
		
		//Level Done and update to the profile
		if(GameEventManager.gameOver && !updatenext) {
			
			// Runs once for this instance after the level ends, since updatenext stays set for the
			// life of the object.
			UpdateNextLevel();
			
		}
		
		// Only the first touch counts, only in the frame it begins, and only on an enabled
		// texture. The audio toggles change the texture name, so the same object takes the on and
		// off branches on alternate taps.
		int count= Input.touchCount;
		if (count > 0) {
			Touch touch = Input.GetTouch (0);
			if (guiTexture.HitTest (touch.position) && touch.phase == TouchPhase.Began && guiTexture.enabled) {
			   if(guiTexture.texture.name=="jb_instruction_resume "){
					print("fdfdfddd");
					GameEventManager.firstJump = true;
				  playclick(); 
					
				}
				// Play first marks profiles as existing if any "Player Name" key for slots 1 to 3
				// is found, then normalises the isCreated flags. It shows the profile menu when no
				// profile exists or the stored selection is above 3. Otherwise it shows the
				// loading overlay and loads scene 1 with the selected profile.
				if(guiTexture.texture.name=="jb_mainmenu_play" && GameEventManager.currentMenu == "main") {
					playclick();
					
					for(int i=1;i<=3;i++){
						if(!isProfileCreated){
							isProfileCreated = playerpref.chkKey("Player Name"+i);
						}
					}
					createProfile();
					if(isProfileCreated){
						if(playerpref.getSelectedProfile() > 3){
						showProfile();
						}else{
							GameEventManager.isProfileCreated = true;
							GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
						transform.parent.gameObject.SetActiveRecursively(false);
						
						
						System.GC.Collect();
		
							async = Application.LoadLevelAsync(1);
						}
					}else{
						showProfile();
					}
					}
					if(guiTexture.texture.name=="jb_mainmenu_profile" && GameEventManager.currentMenu == "main") {
					playclick();
					showProfile();
				}
				if(guiTexture.texture.name=="jb_mainmenu_credits"&& GameEventManager.currentMenu == "main") {
					playclick();
					// currentMenu is set to "credits" so that Escape later closes the credits
					// page.
					GameEventManager.currentMenu = "credits";
					GameObject.Find("credits").transform.GetChild(0).gameObject.SetActiveRecursively(true);
				}
				if(guiTexture.texture.name=="jb_mainmenu_exit"&& GameEventManager.currentMenu == "main") {
					playclick();
					Application.Quit();
				}
				
				if(guiTexture.texture.name=="jb_mainmenu_help" && GameEventManager.currentMenu == "main") {
					// Scene 3 loads without the loading overlay or a click sound. "instruction" is
					// what Escape checks to return to the main menu.
					GameEventManager.currentMenu = "instruction";
					
					Application.LoadLevelAsync(3);
				
				}
				//ingame menu options
				
				if (guiTexture.texture.name == "jb_pausemenu_resume") {
					playclick();
					GameEventManager.TriggerGameResume ();

				}
				
				 // Restart fires the restart event and hides the HUD and this menu behind the
				 // loading overlay, then reloads the current scene.
				 if (guiTexture.texture.name == "jb_pausemenu_restart") {
					playclick();
					GameEventManager.TriggerGameRestart ();
					
					GameObject.Find("HUD_Bar").transform.gameObject.SetActiveRecursively(false);
					GameObject.Find("HUD_Life").transform.gameObject.SetActiveRecursively(false);
					GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
					transform.parent.gameObject.SetActiveRecursively(false);
					
					System.GC.Collect();
					async = Application.LoadLevelAsync(Application.loadedLevel);
				}
				
				 if(guiTexture.texture.name == "jb_pausemenu_levels")
				{
					// A paused game has timeScale 0, and the value persists across scene loads, so
					// it is set back to 1 before leaving.
					if(Time.timeScale == 0)
						Time.timeScale = 1;
					playclick();
					loadingscrenwithpos ();
					System.GC.Collect();
					async = Application.LoadLevelAsync("LevelSelection");
				
				}
				
				//ProfileMenu
				
				if(guiTexture.texture.name == "jb_profilemenu _select"){
					// The object name decides the slot. The slot is selected and scene 1 loaded
					// only if a "Player Name" key exists for it; otherwise the touch just sets the
					// global flag.
					GameEventManager.isProfileCreated = true;
					if(transform.name == "profileSelect1"){
						if(playerpref.chkKey("Player Name1")){
							playerpref.setSelectedProfile(1);
							loadingscren ();
							System.GC.Collect();
							async = Application.LoadLevelAsync(1);
						}
					}else if(transform.name == "profileSelect2"){
						if(playerpref.chkKey("Player Name2")){
							playerpref.setSelectedProfile(2);
							loadingscren ();

							System.GC.Collect();
							async = Application.LoadLevelAsync(1);
						}
					}else if(transform.name == "profileSelect3"){
						if(playerpref.chkKey("Player Name3")){
							playerpref.setSelectedProfile(3);
							loadingscren ();

							System.GC.Collect();
							async = Application.LoadLevelAsync(1);
						}
					}
				}
				
				if(guiTexture.texture.name == "jb_profilemenu_delete"){
					// The object name decides which slot is deleted.
					if(transform.name == "profileDelete1")
						deleteProfile(1);
					else if(transform.name == "profileDelete2")
						deleteProfile(2);
					else if(transform.name == "profileDelete3")
						deleteProfile(3);
				}
				
				if(guiTexture.texture.name == "jb_profilemenu_profile1" || guiTexture.transform.name == "profileclick1"){
					// Opens the name dialog only from the profile menu and only when no dialog is
					// open. createProfile makes sure the flag exists before it is read.
					if(GameEventManager.currentMenu == "profile" && !isUI){
						createProfile();
						// A "false" flag marks a new slot: the slot is reported as new and its
						// flag stored as "true".
						if(playerpref.getIsProfileCreated(1,"isCreated")=="false"){
							GameEventManager.isProfileCreated = false;
							playerpref.setIsProfileCreated("true",1,"isCreated");
						}else{
						GameEventManager.isProfileCreated = true;
							playerpref.setIsProfileCreated("false",1,"isCreated");
						}
						isUI = true;
						profileUI=true;
						selProfile = 1;
					}
				}
				if(guiTexture.texture.name == "jb_profilemenu_profile2"  || guiTexture.transform.name == "profileclick2"){
					if(GameEventManager.currentMenu == "profile" && !isUI){
						createProfile();
						
						// For slot 2, a "false" flag is stored as "true" and reported as new,
						// while a "true" flag is kept.
						if(playerpref.getIsProfileCreated(2,"isCreated")=="false"){
							GameEventManager.isProfileCreated = false;
							playerpref.setIsProfileCreated("true",2,"isCreated");
						}else{
							GameEventManager.isProfileCreated = true;
						}
						profileUI=true;
						isUI = true;
						selProfile = 2;
					}
				}
				if(guiTexture.texture.name == "jb_profilemenu_profile3"  || guiTexture.transform.name == "profileclick3"){
					if(GameEventManager.currentMenu == "profile" && !isUI){
						createProfile();
						// For slot 3, a "false" flag is stored as "true" and reported as new,
						// while a "true" flag is kept.
						if(playerpref.getIsProfileCreated(3,"isCreated")=="false"){
							GameEventManager.isProfileCreated = false;
							playerpref.setIsProfileCreated("true",3,"isCreated");
						}else{
							GameEventManager.isProfileCreated = true;
						}
						isUI = true;
						profileUI=true;
						selProfile = 3;
					}
				}
				
					// The scoring screen buttons move the camera and show the loading overlay,
					// then load the main menu or level selection by scene name.
					if(guiTexture.texture.name == "jb_scoring_menu_button1") {
						playclick();

						loadingscrenwithpos();
					
						async = Application.LoadLevelAsync("Mainmenu");
					}
					
					if(guiTexture.texture.name == "jb_scoring_menu_button2") {
						playclick();
						loadingscrenwithpos();
						async = Application.LoadLevelAsync("LevelSelection");
					}
					if(guiTexture.texture.name == "jb_scoring_menu_button3") {
						playclick();
						// Next level loads only while the current level is below gameLevels, so
						// the last level does nothing.
						if(GameEventManager.currentLevel < GameEventManager.gameLevels){
							loadingscrenwithpos ();
						GameEventManager.currentLevel++;
						async = Application.LoadLevelAsync(Application.loadedLevel+1);
						}
					}
					
					//Audio Buttons	
					if(guiTexture.texture.name == "jb_mainmenu_soundfx_off") {
						  
						  	// The texture name is the toggle's state. A tap on the off texture
						  	// swaps in hoverTex and turns sounds on; a tap on the on texture swaps
						  	// in normalTex and turns them off. The else-if stops one tap from
						  	// flipping the setting twice, since the new texture would match the
						  	// second test.
						  	guiTexture.texture = hoverTex;
						GameEventManager.sounds=true; 
					} else if(guiTexture.texture.name == "jb_mainmenu_soundfx_on") {
						guiTexture.texture = normalTex; 
						GameEventManager.sounds=false; 
					}
					
					//MUSIC OPTIONS
					if(guiTexture.texture.name == "jb_mainmenu_music_off") {
						   
						  	guiTexture.texture = hoverTex;
						GameEventManager.music=true;
						// Main menu music is set to 0.75 volume, while the pause menu toggle below
						// uses 1.
						GameObject.FindWithTag("music").audio.volume=0.75f;
					} else if(guiTexture.texture.name == "jb_mainmenu_music_on") {
						guiTexture.texture = normalTex; 
						GameEventManager.music=false;
					GameObject.FindWithTag("music").audio.volume=0;
					}
					
					
					//PAUSE MENUS
					
					//Audio Buttons	
					if(guiTexture.texture.name == "jb_pausemenu_soundfx_off") {
						  
						  	guiTexture.texture = hoverTex;
						GameEventManager.sounds=true; 
					} else if(guiTexture.texture.name == "jb_pausemenu_soundfx_on") {
						guiTexture.texture = normalTex; 
						GameEventManager.sounds=false; 
					}
					
					//MUSIC OPTIONS
					if(guiTexture.texture.name == "jb_pausemenu_music_off") {
						   
						  	guiTexture.texture = hoverTex;
						GameEventManager.music=true;
						GameObject.FindWithTag("music").audio.volume=1;
					// The pause sound object may not exist in this scene, and the empty catch
					// ignores the failed lookup.
					try
					{
						
					
					GameObject.FindWithTag("pausesound").audio.volume=0.75f;
					}catch{}
					} else if(guiTexture.texture.name == "jb_pausemenu_music_on") {
						guiTexture.texture = normalTex; 
						GameEventManager.music=false;
					GameObject.FindWithTag("music").audio.volume=0;
					try
					{
					GameObject.FindWithTag("pausesound").audio.volume=0;
					}catch{}
					}
			}
		}
	}
	
	//============================
	// UTILITY FUNCTION DO NOT TOUCH 
	//============================
	void playclick()
	{
	
		// The if governs the whole try block, so the click plays only when sounds are on. A
		// missing "clicksound" object is ignored.
		if(GameEventManager.sounds)
		try
		{
		
		GameObject.Find("clicksound").transform.audio.PlayOneShot(GameObject.Find("clicksound").transform.audio.clip);
		
		}catch{}
	}
	 /// <summary>
	 /// Shows the loading overlay, the first child of "loading", and deactivates the parent menu
	 /// with all its buttons, this one included, so no further touches reach them.
	 /// </summary>
	 void loadingscren()
	{
	  
		 GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
				transform.parent.gameObject.SetActiveRecursively(false);
	}
	 /// <summary>
	 /// The in-game version hides the HUD bar and life display when present and moves the object
	 /// named "camera" to the stored camX, camY, camZ. It then shows the overlay as loadingscren
	 /// does.
	 /// </summary>
	 void loadingscrenwithpos()
	{
		
			if(GameObject.Find("HUD_Bar"))
			GameObject.Find("HUD_Bar").transform.gameObject.SetActiveRecursively(false);
			if(GameObject.Find("HUD_Life"))
			GameObject.Find("HUD_Life").transform.gameObject.SetActiveRecursively(false);


			Vector3 newpos = new Vector3(GameEventManager.camX,GameEventManager.camY,GameEventManager.camZ);

			GameObject.Find("camera").transform.position = newpos;
			
		GameObject.Find("loading").transform.GetChild(0).gameObject.SetActiveRecursively(true);
				transform.parent.gameObject.SetActiveRecursively(false);

	}
	
	/// <summary>
	/// These handlers do nothing; they are the targets of the subscriptions made in Start.
	/// </summary>
	void GameResume() {
		
	}
	
	void GameEnd(  ) {
		
	}
	
	void GameRestart() {
		
	}
	
	void LifeEnd() {
		
	}
	
	/// <summary>
	/// Records the result of currentLevel for the selected profile: first a medal from gameScore
	/// against maxscore, then possibly the next level.
	/// </summary>
	void UpdateNextLevel(){
			
			int profile = playerpref.getSelectedProfile();
			
			int levelPlayed = playerpref.getLevelsPlayed(profile);
			
			// The old medal is read before writing, so the branches below can keep an earlier
			// better one.
			string medal = playerpref.getLevelMedal(profile,GameEventManager.currentLevel);
			
			// Thresholds use integer maths: with maxscore 200, gold needs 190 and silver 150, and
			// any lower score still earns bronze. A better medal kept from an earlier run stays.
			if(GameEventManager.gameScore >= GameEventManager.maxscore*95/100)
				playerpref.setLevelMedal(profile,"G",GameEventManager.currentLevel);
			else if(GameEventManager.gameScore >= GameEventManager.maxscore*75/100 && medal != "G")
				playerpref.setLevelMedal(profile,"S",GameEventManager.currentLevel);
			else if(medal != "G" && medal != "S")
				playerpref.setLevelMedal(profile,"B",GameEventManager.currentLevel);
			
			
			//Update Profile
			if(levelPlayed < GameEventManager.gameLevels && GameEventManager.currentLevel >= levelPlayed) {	
				// Another level unlocks only when the furthest unlocked level is finished and not
				// all levels are unlocked. With 4 levels played and currentLevel 4 of 10, the
				// count becomes 5 and level 5 is marked "U", which the medal tally in showProfile
				// skips.
				playerpref.setLevelsPlayed(profile,levelPlayed+1);
				
				//Update Levels of the Game
				levelPlayed = playerpref.getLevelsPlayed(profile);
				
				playerpref.setLevelMedal(profile,"U",levelPlayed);
			}
			
			// Stops the gameOver check in Update from calling this again on this instance.
			updatenext=true;
			
	}
	
}
