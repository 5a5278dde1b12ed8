// The scenes the game's scripts were placed in by Unity's editor, built in code with only the
// objects the scripts look up, attach to or need, named and tagged as the scripts spell them,
// with blank placeholder art. The tests build their scenes from the same pieces.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each scene is a method that only builds objects; Register hands them to Host by name, adding
/// Mainmenu first, and Program loads scene 0 right after Register.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("Mainmenu", MainMenu);
		Host.AddScene("LevelSelection", LevelSelectionScene);
		Host.AddScene("Intro", Intro);
		Host.AddScene("Instruction", Instruction);
		// One scene is added per level, named Level1 up to Level plus GameEventManager.gameLevels;
		// if that count is zero or less, no level scenes are added.
		for (int level = 1; level <= GameEventManager.gameLevels; level++)
		{
			// The copy gives each lambda a number of its own: a C# for variable is shared by every
			// pass, so capturing level itself would make every scene see the value after the loop,
			// gameLevels + 1.
			int n = level;
			Host.AddScene("Level" + n, () => Level(n));
		}
	}

	// --- small pieces --------------------------------------------------------------------------

	public static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		// The parent is set before the position, so x, y and z are taken relative to that parent,
		// or as world coordinates when there is none.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static GameObject Hidden(GameObject go)
	{
		// Returning the same object lets a call be hidden in the expression that builds it.
		go.active = false;
		return go;
	}

	// A GUI texture placed by its pixel rect, from the bottom left of an 800 x 480 screen.
	public static GUITexture Picture(GameObject go, string texture, float x, float y, float width, float height)
	{
		var t = go.AddComponent<GUITexture>();
		// A null name leaves the texture empty, as the score menu's medal starts.
		t.texture = texture == null ? null : new Texture2D(texture);
		// GetScreenRect adds the object's position times the screen size to this inset; these
		// objects sit at 0, so the inset is their screen rect. A Button at (60, 380) that is 200
		// wide covers x 60 to 260 and y 380 to 440.
		t.pixelInset = new Rect(x, y, width, height);
		return t;
	}

	public static GUIText Text(Transform parent, string name, float x, float y)
	{
		// The text gets a child object of its own under the parent; its screen width comes out as
		// its length times half the font size.
		var t = Make(name, parent).AddComponent<GUIText>();
		t.pixelOffset = new Vector2(x, y);
		return t;
	}

	public static MenuTouchManager Button(Transform parent, string name, string texture, float x, float y, float width = 120, float height = 60)
	{
		var go = Make(name, parent);
		Picture(go, texture, x, y, width, height);
		// The MenuTouchManager goes on the object that holds the picture, so each button is one
		// object carrying both.
		return go.AddComponent<MenuTouchManager>();
	}

	public static MenuTouchManager Toggle(Transform parent, string name, string prefix, float x, float y)
	{
		// The picture starts with the _on texture, the same one hoverTex names, while normalTex
		// names the _off one; a toggle is 60 pixels square.
		var button = Button(parent, name, prefix + "_on", x, y, 60, 60);
		button.normalTex = new Texture2D(prefix + "_off");
		button.hoverTex = new Texture2D(prefix + "_on");
		return button;
	}

	// The root of a menu: its buttons find PlayerPref and the on/off textures on their parent.
	public static GameObject Menu(string name, Transform parent = null)
	{
		var go = Make(name, parent);
		// Every menu root gets PlayerPref and the eight sound and music textures: the main,
		// profile, pause, score and instruction menus are all built this way.
		go.AddComponent<PlayerPref>();
		var mute = go.AddComponent<mainmenumuteSounds>();
		mute.mainmenuSoundOn = new Texture2D("jb_mainmenu_soundfx_on");
		mute.mainmenuSoundOff = new Texture2D("jb_mainmenu_soundfx_off");
		mute.mainmenuMusicOn = new Texture2D("jb_mainmenu_music_on");
		mute.mainmenuMusicOff = new Texture2D("jb_mainmenu_music_off");
		mute.pausemenuSoundOn = new Texture2D("jb_pausemenu_soundfx_on");
		mute.pausemenuSoundOff = new Texture2D("jb_pausemenu_soundfx_off");
		mute.pausemenuMusicOn = new Texture2D("jb_pausemenu_music_on");
		mute.pausemenuMusicOff = new Texture2D("jb_pausemenu_music_off");
		return go;
	}

	public static AudioSource Sound(string name, string clip, float length, string tag = "Untagged", bool loop = false)
	{
		// Each sound is a root object of its own, found by its name or tag; the clip length in
		// seconds is what AudioSource.Advance counts against to end a clip that does not loop.
		var go = Make(name);
		go.tag = tag;
		var audio = go.AddComponent<AudioSource>();
		audio.clip = new AudioClip(clip, length);
		audio.loop = loop;
		return audio;
	}

	public static void Loading()
	{
		// An outer root named loading holds a hidden inner object of the same name, so the loading
		// screen stays off until something activates the inner one.
		var inner = Hidden(Make("loading", Make("loading").transform));
		inner.AddComponent<dotanim>();
		// The three dots sit at x 395, 420 and 445, 20 pixels square.
		for (int i = 1; i <= 3; i++) Picture(Make("dot" + i, inner.transform), "jb_loading_dot", 370 + 25 * i, 200, 20, 20);
		var runner = Make("loadingmowgli", inner.transform);
		Clips(runner, "run");
		runner.AddComponent<loadingMowgli>();
	}

	public static BoxCollider Box(GameObject go, float width, float height, bool trigger = false)
	{
		var box = go.AddComponent<BoxCollider>();
		// The depth is always 10, so only width and height vary between boxes.
		box.size = new Vector3(width, height, 10);
		box.isTrigger = trigger;
		return box;
	}

	public static Animation Clips(GameObject go, params string[] names)
	{
		var animation = go.AddComponent<Animation>();
		// Each clip lasts one second and is stored under its own name; AddClip makes the first
		// clip the default, so playAutomatically starts the first name given.
		foreach (var name in names) animation.AddClip(new AnimationClip(name, 1), name);
		return animation;
	}

	// --- 0 Mainmenu ------------------------------------------------------------------------------

	public static void MainMenu()
	{
		// The menu camera stands at z -10.
		Make("Main Camera", null, 0, 0, -10).AddComponent<Camera>();
		var main = Menu("mainmenu").transform;
		// The five main buttons are 200 wide and stacked 80 pixels apart, from y 380 down to y 60.
		Button(main, "play", "jb_mainmenu_play", 60, 380, 200);
		Button(main, "profilebutton", "jb_mainmenu_profile", 60, 300, 200);
		Button(main, "creditsbutton", "jb_mainmenu_credits", 60, 220, 200);
		Button(main, "help", "jb_mainmenu_help", 60, 140, 200);
		Button(main, "exit", "jb_mainmenu_exit", 60, 60, 200);
		Toggle(main, "sound", "jb_mainmenu_soundfx", 640, 20);
		Toggle(main, "music", "jb_mainmenu_music", 720, 20);

		// The profile menu is hidden, but its profile parent stays active.
		var profiles = Hidden(Menu("profileMenu", Make("profile").transform)).transform;
		for (int i = 1; i <= 3; i++)
		{
			// The rows are at y 380, 260 and 140.
			float y = 380 - 120 * (i - 1);
			Picture(Make("profileName" + i, profiles), "jb_profilemenu_name", 40, y, 220, 60);
			Button(profiles, "profileclick" + i, "jb_profilemenu_profile" + i, 40, y, 220);
			Text(profiles, "profileTextName" + i, 50, y + 30);
			Text(profiles, "profileGoldText" + i, 300, y + 30).text = "0";
			Text(profiles, "profileSilverText" + i, 360, y + 30).text = "0";
			Text(profiles, "profileBronzeText" + i, 420, y + 30).text = "0";
			Button(profiles, "profileSelect" + i, "jb_profilemenu _select", 500, y);
			Button(profiles, "profileDelete" + i, "jb_profilemenu_delete", 640, y);
		}

		// The exit dialog starts hidden under an active exitnew root.
		var dialog = Hidden(Make("exitdialog", Make("exitnew").transform)).transform;
		// Yes and no are pictures that carry exitmenu, not MenuTouchManager buttons.
		Picture(Make("yes", dialog), "jb_exit_menu_yes", 420, 220, 120, 60).gameObject.AddComponent<exitmenu>();
		Picture(Make("no", dialog), "jb_exit_menu_no", 580, 220, 120, 60).gameObject.AddComponent<exitmenu>();
		Picture(Hidden(Make("creditspage", Make("credits").transform)), "jb_credits", 300, 100, 400, 300);
		Loading();
		Sound("clicksound", "click", 0.2f);
		// The menu music is tagged music, loops and starts playing while the scene is built.
		var music = Sound("menumusic", "menu_music", 60, "music", true);
		music.Play();
		music.gameObject.AddComponent<Menuaudios>();

		var quit = Make("quit");
		Picture(quit, "jb_exit", 740, 420, 50, 50);
		// The quit picture sits in the top right corner at (740, 420), 50 pixels square, with
		// jb_exit as its normal texture and jb_exit_glow as its hover texture.
		var manual = quit.AddComponent<Manualmenu>();
		manual.normaltex = new Texture2D("jb_exit");
		manual.hovertex = new Texture2D("jb_exit_glow");

		// Unlike the GUI pieces, this object stands in the world at (4, 3, 0) with a solid 2 by 2
		// box.
		var sure = Make("sure", null, 4, 3, 0);
		Box(sure, 2, 2);
		sure.AddComponent<box>();
		Make("ads").AddComponent<AdvertisementManager>();
	}

	// --- 1 LevelSelection ------------------------------------------------------------------------

	public static void LevelSelectionScene()
	{
		var levels = Make("levels").transform;
		string[] textures = { "jb_level_select_btn_1", "jb_level_select_btn_2", "jb_level_select_btn_3_lock" };
		for (int i = 0; i < textures.Length; i++)
		{
			var go = Make("level" + (i + 1), levels);
			// The three buttons are 150 by 100 at x 100, 325 and 550; the third uses the lock
			// texture.
			Picture(go, textures[i], 100 + 225 * i, 200, 150, 100);
			go.AddComponent<LevelSelection>();
		}
		// This music is left Untagged, unlike the main menu's music.
		Sound("menuaudio", "menu_music", 60, "Untagged", true).Play();
		Sound("clicksound", "click", 0.2f);
		Loading();
	}

	// --- 2 Intro ---------------------------------------------------------------------------------

	public static void Intro()
	{
		var intro = Make("intro");
		// Clips makes every clip one second long, so the intro clip, which is the default, is
		// stretched to three seconds.
		Clips(intro, "intro").clip.length = 3;
		intro.AddComponent<Renderer>();
		intro.AddComponent<introTrigger>();
	}

	// --- 3 Instruction ---------------------------------------------------------------------------

	public static void Instruction()
	{
		var page = Make("page", Make("instruction").transform).transform;
		var text = Make("textpart", page);
		Picture(text, "jb_instruction_text", 100, 0, 600, 480);
		// Each of the instruction page's four parts gets its own child object to carry its script.
		Make("textscroll", text.transform).AddComponent<instructionscroll>().swipeSpeed = 0.002f;
		var pictures = Make("picturepart", page);
		Picture(pictures, "jb_instruction_pictures", 100, 20, 200, 100);
		Make("pictureswipe", pictures.transform).AddComponent<InstructionSwipe>();
		var tabs = Make("tabpart", page);
		Picture(tabs, "jb_instruction_tabs", 0, 420, 800, 60);
		Make("tabswipe", tabs.transform).AddComponent<touchSwipe>();
		Make("swipelog", Make("swipepart", page).transform).AddComponent<TouchScrool>();
	}

	// --- 4 to 48: the levels ---------------------------------------------------------------------

	// The kinds that AnimLauncher sets up, with the clips its Start names for each.
	public static readonly Dictionary<string, string[]> AnimalClips = new Dictionary<string, string[]>
	{
		{ "rikki", new[] { "Rikkitikki_idle", "Rikkitikki_hit" } },
		{ "tabaqui", new[] { "Tabaqui_idle", "Tabaqui_run", "Tabaqui_hit" } },
		{ "junglebird", new[] { "Junglebird_eating", "Junglebird_flying" } },
		{ "darzee", new[] { "Darzee_fly", "Darzee_flyaway" } },
		{ "Blackcobra", new[] { "Blackcobra_idle", "Blackcobra_attack" } },
		{ "Wildboar", new[] { "wildboar_idle", "wildboar_attack", "wildboar_hit" } },
		{ "Ikki", new[] { "Ikki_idle", "Ikki_walk", "Ikki_defance" } },
		{ "Bullmonkey", new[] { "Bullmonkey_idle", "Bullmonkey_jumping", "Bullmonkey_hit" } },
		{ "Langur", new[] { "Langur_idleanimonground", "Langur_jumpanimliftright", "Langur_hitanimonground" } },
		{ "vine_langur", new[] { "Langur_treehanging", "Langur_hit" } },
		{ "ponya", new[] { "Ponya_idle", "Ponya_walk", "Ponya_hit" } },
		{ "ponya_2", new[] { "Ponya_idle", "Ponya_walk", "Ponya_hit" } },
	};
	/// <summary>
	/// Level picks from this array by index, so which animal each level gets follows the order in
	/// which the dictionary's Keys are listed.
	/// </summary>
	public static readonly string[] AnimalKinds = new List<string>(AnimalClips.Keys).ToArray();

	public static GameObject Ground(float from, float to)
	{
		// The box is 2 high and centred at y -1, so the ground's top lies at y 0; Ground(-20, 150)
		// is centred at x 65 and is 170 wide.
		var ground = Make("ground", null, (from + to) / 2, -1);
		ground.tag = "Ground";
		Box(ground, to - from, 2);
		return ground;
	}

	public static GameObject Hero(float x)
	{
		var hero = Make("Mowgli", null, x);
		hero.tag = "Player";
		// The capsule's size and centre set the hero's body; height 6.3 with its centre at y 3.24
		// puts the capsule's bottom just above the object's origin.
		var body = hero.AddComponent<CharacterController>();
		body.height = 6.3f;
		body.radius = 0.81f;
		body.center = new Vector3(-0.21f, 3.24f, -0.13f);
		var control = hero.AddComponent<charController>();
		// The pause and score menus are built along with the hero and handed to it through
		// Host.Prefab.
		control.pausePrefab = PauseMenu();
		control.scorePrefab = ScoreMenu();
		control.vfx_dustfoot = Host.Prefab(Make("vfx_dustfoot"));
		control.animaldeath = new AudioClip("animaldeath", 1);
		control.deathshock = new AudioClip("deathshock", 1);
		control.rockhits = new AudioClip("rockhits", 0.5f);
		control.footsteps = new AudioClip("footsteps", 0.3f);
		control.fumble = new AudioClip("fumble", 0.5f);
		control.lifeloosesound = new AudioClip("lifeloose", 0.5f);
		control.goldTrophy = new Texture2D("jb_scoring_gold");
		control.silverTrophy = new Texture2D("jb_scoring_silver");
		control.bronzeTrophy = new Texture2D("jb_scoring_bronze");
		hero.AddComponent<charAnimator>();
		hero.AddComponent<AudioSource>();
		Clips(hero, "run", "idle", "slide", "fumble", "rock_hitting", "rock_rolling", "rock_rolltorun", "animal_hit",
			"deathimpact", "deathshock", "Swing", "jumptakeoff", "jumpfloat", "jumpsettling");
		// The renderer sits on a grandchild, not on the hero, so anything looking for the hero's
		// renderer must search its children.
		Make("jb_cha_mowgli:jb_mowgli_geo", Make("jb_cha_mowgli:grp_bdd", hero.transform).transform).AddComponent<Renderer>();
		return hero;
	}

	public static GameObject PauseMenu()
	{
		var menu = Menu("pausemenu");
		menu.AddComponent<selfDestroyer>();
		var t = menu.transform;
		Picture(Make("pmowgli", t), "jb_pausemenu_mowgli", 80, 120, 160, 240);
		// The game over picture exists from the start but is disabled; eresume shares the resume
		// button's rect.
		Picture(Make("gameover", t), "jb_pausemenu_gameover", 300, 360, 200, 60).enabled = false;
		Picture(Make("eresume", t), "jb_pausemenu_eresume", 300, 280, 200, 60);
		Button(t, "resume", "jb_pausemenu_resume", 300, 280, 200);
		Button(t, "restart", "jb_pausemenu_restart", 300, 200, 200);
		Button(t, "levels", "jb_pausemenu_levels", 300, 120, 200);
		Toggle(t, "psound", "jb_pausemenu_soundfx", 640, 20);
		Toggle(t, "pmusic", "jb_pausemenu_music", 720, 20);
		return Host.Prefab(menu);
	}

	public static GameObject ScoreMenu()
	{
		var menu = Menu("scoremenu");
		var t = menu.transform;
		string[] texts = { "fruitsText", "jewelsText", "livesText", "livebonusText", "scoreText" };
		// The five counters sit at y 400, 350, 300, 250 and 200, each starting at 0.
		for (int i = 0; i < texts.Length; i++) Text(t, texts[i], 400, 400 - 50 * i).text = "0";
		Picture(Make("medal", t), null, 600, 250, 120, 120);
		// The three buttons are 160 wide at x 120, 320 and 520.
		for (int i = 1; i <= 3; i++) Button(t, "button" + i, "jb_scoring_menu_button" + i, 120 + 200 * (i - 1), 40, 160);
		return Host.Prefab(menu);
	}

	public static GameObject Fruit(float x, float y)
	{
		var fruit = Make("fruit", null, x, y);
		fruit.tag = "Fruit";
		Box(fruit, 1, 1, true);
		fruit.AddComponent<Renderer>();
		fruit.AddComponent<AudioSource>();
		var collect = fruit.AddComponent<AudioCollectables>();
		collect.sound = new AudioClip("fruit", 0.5f);
		collect.vfx_pixe = Host.Prefab(Make("vfx_pixe"));
		return fruit;
	}

	// A bush (tag Bushes) or a stone (tag Stone).
	public static GameObject Obstacle(string tag, float x)
	{
		// The object stands at y 1.5 with a box 3 high, so it spans y 0 to 3 on top of the ground.
		var go = Make(tag == "Stone" ? "stone" : "bush", null, x, 1.5f);
		go.tag = tag;
		Box(go, 2, 3, true);
		go.AddComponent<Renderer>();
		go.AddComponent<CollisionDetection>();
		return go;
	}

	// A gap in the ground from x to x + 10 has a death box under it.
	public static GameObject Pit(float x)
	{
		// Pit(150) spans x 150 to 160 and y -5 to -1, filling the gap Level leaves between its two
		// grounds.
		var pit = Make("deathbox", null, x + 5, -3);
		Box(pit, 10, 4, true);
		pit.AddComponent<AudioSource>();
		pit.AddComponent<DeathManager>();
		pit.AddComponent<DeathboxSounds>().deathsound = new AudioClip("death", 1);
		return pit;
	}

	public static GameObject Wall(float x, float height)
	{
		// Centring the wall at half its height puts its bottom at y 0; it is solid, not a trigger.
		var wall = Make("wall", null, x, height / 2);
		Box(wall, 2, height);
		return wall;
	}

	public static GameObject Animal(string kind, float x)
	{
		var root = Make(kind, null, x);
		root.tag = kind;
		// An unknown kind throws KeyNotFoundException here. Because playAutomatically is set, the
		// first clip listed in the table plays when the animal starts.
		Clips(root, AnimalClips[kind]).playAutomatically = true;
		root.AddComponent<AnimLauncher>();
		// Both ponya and ponya_2 match this prefix, so these three kinds get a body and grounding
		// while the others stand still.
		if (kind == "tabaqui" || kind.StartsWith("ponya"))
		{
			var body = root.AddComponent<CharacterController>();
			body.height = 2;
			body.radius = 1;
			body.center = new Vector3(0, 1, 0);
			root.AddComponent<AnimalGrounding>();
		}
		var hit = Make("hit", root.transform, 0, 2);
		Box(hit, 3, 4, true);
		hit.AddComponent<Renderer>();
		hit.AddComponent<AnimTrigger>();
		hit.AddComponent<AudioSource>();
		var sounds = hit.AddComponent<Animalsounds>();
		sounds.hitsound = new AudioClip(kind + "_hitsound", 1);
		sounds.visiblesound = new AudioClip(kind + "_visiblesound", 2);
		// The attack trigger lies 12 units behind the animal's root, so an animal at x 120 has it
		// at x 108.
		Box(Make("attack", root.transform, -12, 5), 2, 10, true).gameObject.AddComponent<TriggerAttack>();
		return root;
	}

	// A vine hangs from its root at (x, y); its trigger is 8 below.
	public static GameObject Vine(float x, float y)
	{
		var root = Make("vine", null, x, y);
		// The trigger hangs under a rope child; Vine(200, 18) puts it at y 10.
		var trigger = Make("vinetrigger", Make("rope", root.transform).transform, 0, -8);
		Box(trigger, 2, 4, true);
		trigger.AddComponent<vineAnimTrigger>();
		return root;
	}

	public static GameObject Tutorial(float x)
	{
		// The trigger stands 10 high at y 5, so it spans y 0 to 10 above the ground.
		Box(Make("instructtrigger", null, x, 5), 2, 10, true).gameObject.AddComponent<instructtrigger>();
		var help = Menu("instructions").transform;
		Picture(Hidden(Make("jump", help)), "jb_instruction_jump", 100, 200, 200, 100);
		Picture(Hidden(Make("slide", help)), "jb_instruction_slide", 500, 200, 200, 100);
		Hidden(Button(help, "ok", "jb_instruction_resume ", 500, 60, 150).gameObject);
		return help.gameObject;
	}

	public static GameObject End(float x)
	{
		var end = Make("PlatformEnd", null, x, 5);
		Box(end, 2, 20, true);
		end.AddComponent<PlatformEnd>();
		return end;
	}

	// What every level needs around the hero: the camera, backgrounds, sounds, HUD and loading.
	public static GameObject Stage(GameObject hero)
	{
		// The camera sits 30 back from the hero in z, which is in front of the camera as InView
		// needs, and is offset by 0.5 in x and -1.5 in y.
		var cam = Make("camera", null, hero.transform.position.x + 0.5f, hero.transform.position.y - 1.5f, -30);
		cam.AddComponent<Camera>();
		var follow = cam.AddComponent<CameraFollow>();
		follow.target = hero.transform;
		// The background layers go with the camera and scroll past it, the farther ones slower.
		follow.bg1move = 3;
		follow.bg2move = 2;
		follow.bg3move = 1;
		for (int i = 1; i <= 3; i++)
		{
			// The layers hang at y 5, 10 and 15 and at z 40, 50 and 60 from the camera.
			var layer = Make("bg" + i, cam.transform, 0, 5 * i, 30 + 10 * i);
			layer.tag = "bg" + i;
			layer.AddComponent<Renderer>();
		}
		Sound("levelmusic", "level_music", 120, "music", true).Play();
		Sound("pausesound", "pause", 2, "pausesound");
		Sound("scoresound", "score", 2);
		var bar = Make("HUD_Bar").transform;
		Picture(Make("hudbar", bar), "jb_hud_bar", 200, 440, 400, 20);
		var head = Make("hudmowgli", bar);
		Picture(head, "jb_hud_mowgli", 190, 435, 30, 30);
		var scale = head.AddComponent<GUIPositionScale>();
		// posX and posY repeat the picture's inset of (190, 435).
		scale.posX = 190;
		scale.posY = 435;
		var lives = Make("HUD_Life").transform;
		// The three lives sit at x 20, 55 and 90.
		for (int i = 1; i <= 3; i++) Picture(Make("Life" + i, lives), "jb_hud_life", 20 + 35 * (i - 1), 430, 30, 30);
		Loading();
		return cam;
	}

	// One layout serves every level; the animal on it changes with the level.
	public static void Level(int level)
	{
		var hero = Hero(0);
		Stage(hero);
		Ground(-20, 150);
		Ground(160, 420);
		Tutorial(10);
		// The fruit hang at x 30, 34 and 38, 2 above the ground.
		for (int i = 0; i < 3; i++) Fruit(30 + 4 * i, 2);
		Obstacle("Bushes", 60);
		Obstacle("Stone", 80);
		// With twelve kinds, level 1 gets rikki, level 12 ponya_2, and level 13 rikki again.
		Animal(AnimalKinds[(level - 1) % AnimalKinds.Length], 120);
		Pit(150);
		Vine(200, 18);
		Wall(250, 4);
		End(270);
		// Effects must follow Stage, because it finds HUD_Bar by name.
		Effects(hero);
	}

	// Sher Khan runs behind the track; a trigger at x roars as the hero passes.
	public static GameObject SherKhan(float x)
	{
		// The tiger runs 15 ahead of its roar trigger and 5 deep; SherKhan(225) puts it at x 240.
		var sher = Make("sherkhan", null, x + 15, 0, 5);
		Clips(sher, "Take 001").playAutomatically = true;
		sher.AddComponent<Renderer>();
		sher.AddComponent<sherkhanruning>();
		var roar = Make("sherkhansound", null, x, 5);
		Box(roar, 2, 10, true);
		roar.AddComponent<AudioSource>();
		roar.AddComponent<sherkhansoundtrigger>().sound = new AudioClip("roar", 2);
		return roar;
	}

	// The small scene effects, each on an object of its own.
	public static void Effects(GameObject hero)
	{
		var sheet = Make("sheet", null, 20, 8, 5);
		sheet.AddComponent<Renderer>();
		sheet.AddComponent<animsher>();
		var platform = Make("platform", null, 70, 10, 5);
		platform.AddComponent<Renderer>();
		var mover = platform.AddComponent<moving>();
		mover.bottomHeight = 3;
		mover.speed = 2;
		var leaf = Make("leaf", null, 90, 5, 0.5f);
		leaf.transform.rotation = Quaternion.Euler(20, 30, 40);
		leaf.AddComponent<Renderer>();
		leaf.AddComponent<ZeroTransform>();
		var sparks = Make("sparks", null, 25, 1);
		sparks.AddComponent<ParticleEmitter>();
		sparks.AddComponent<StopEmittingAfterDelay>();
		var dust = Make("dust", null, 26, 1);
		dust.AddComponent<ParticleEmitter>();
		dust.AddComponent<delay>();
		var dot = Make("dot");
		dot.AddComponent<Renderer>();
		// The trail object is a child of the hero, so it moves with him.
		Make("trail", hero.transform).AddComponent<Example>().dot = Host.Prefab(dot);
		var log = Make("logtop", Make("log", null, 100, 0, 5).transform);
		Box(log, 1, 10, true);
		log.AddComponent<check>();
		Make("footstone", null, 50, 1).AddComponent<Foot>();
		var bar = Make("bar", null, 100, 6, 5);
		bar.AddComponent<Renderer>();
		bar.AddComponent<barPosition>();
		Make("screenshots").AddComponent<TakeScreenshot>();
		Make("testco").AddComponent<testCo>();
		SherKhan(225);
		// A runner of its own behind the track, clear of the level's triggers.
		var runner = Make("runner", null, -5, 0, 12);
		runner.AddComponent<CharacterController>();
		Clips(runner, "run", "idle", "slide", "fumble", "jumptakeoff", "jumpfloat");
		runner.AddComponent<Renderer>();
		runner.AddComponent<Justrun>();
		// Find returns the HUD_Bar that Stage made; if Stage has not run, this line fails.
		var label = Text(GameObject.Find("HUD_Bar").transform, "levelname", 0, 0);
		// The name is read while the scene is being built.
		label.text = Application.loadedLevelName;
		var place = label.gameObject.AddComponent<GUITextPositionScale>();
		// The text is placed through posX and posY at (620, 440); its own pixelOffset stays at 0.
		place.posX = 620;
		place.posY = 440;
	}
}
