/*
 * Play tests mostly build a flat stage with Game's Stage, adding Scenes pieces at given x
 * positions, then run frames with Play.Wait or Until. They check charController's flags and
 * moveDirection, positions, playing clips, lives, scores and PlayerPrefs. Left and Right touch the
 * two halves of the screen, which the tests use to jump and to slide. Other tests load the game's
 * own scenes: 4 for the tutorial and its effects, and 5 and 47 for levels.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 5 to 11, 13 and 14: running, collecting and finishing, hazards, pause, animals, vines, the
// tutorial, the scene effects and the ads.
public class PlayTests : Game
{
	static void Left() { Play.Touch(100, 240); }
	static void Right() { Play.Touch(400, 240); }
	/// <summary>
	/// This hides UnityEngine.Camera inside the class, so Camera here is the object named camera.
	/// </summary>
	static GameObject Camera { get { return GameObject.Find("camera"); } }

	[Fact]
	public void HeroRunsAndTheCameraBackgroundsAndProgressBarFollow()
	{
		Stage();
		Play.Wait(1);
		float x = X, cam = Camera.transform.position.x, bg = GameObject.Find("bg1").transform.position.x;
		float head = GameObject.Find("hudmowgli").GetComponent<GUIPositionScale>().posX;
		Play.Wait(1);
		// Over the second one-second wait the hero covers about 15 units, and the camera moves 10
		// to 20.
		Assert.InRange(X - x, 14.5f, 15.5f);
		Assert.InRange(Camera.transform.position.x - cam, 10, 20);
		Assert.NotEqual(bg, GameObject.Find("bg1").transform.position.x);
		// Settled, the camera keeps pace with the hero: the layers' damping leaves the camera's alone.
		float lead = Camera.transform.position.x - X;
		Play.Frame();
		Assert.Equal(lead, Camera.transform.position.x - X, 3);
		// The run's start made one footstep with its dust; running on makes no more.
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "vfx_dustfoot");
		Assert.True(GameObject.Find("hudmowgli").GetComponent<GUIPositionScale>().posX > head);
		Assert.Equal(0.75f, GameObject.FindWithTag("music").audio.volume);
	}

	[Fact]
	public void LeftHalfJumpsAndDoubleJumpsOnceThenTheHeroLands()
	{
		Stage();
		Play.Wait(0.5f);
		Left();
		Assert.True(Control.jumping);
		// The second jump waits until the rising speed has fallen below 10, and then sets it back
		// to 16–18. A third touch after 0.3 s does not raise it, and the hero lands with djumping
		// cleared.
		Assert.True(Until(() => Control.moveDirection.y < 10, 1));
		Left();
		Assert.True(Control.djumping);
		Assert.InRange(Control.moveDirection.y, 16, 18);
		Play.Wait(0.3f);
		float y = Control.moveDirection.y;
		Left();
		Assert.True(Control.moveDirection.y < y);
		Assert.True(Until(() => Control.grounded && !Control.djumping, 3));
	}

	[Fact]
	public void RightHalfSlidesOnAShortControllerForEighteenUnits()
	{
		Stage();
		Play.Wait(0.5f);
		Right();
		// curSlideDistance is read just after the touch and compared with X as a position, so the
		// slide ends 18 to 19 units past it. The controller is 3.5 high while sliding and 6.3
		// again afterwards.
		float start = Control.curSlideDistance;
		Assert.True(Control.sliding);
		Assert.Equal(3.5f, Control.controller.height);
		Assert.True(Until(() => !Control.sliding, 2));
		Assert.InRange(X - start, 18, 19);
		Assert.Equal(6.3f, Control.controller.height);
	}

	[Fact]
	public void FruitIsHiddenThenCountedAndTheEndScoresAndRecordsTheMedal()
	{
		PlayerPrefs.SetString("Player Name1", "Mowgli");
		PlayerPrefs.SetInt("profileSelected1", 1);
		PlayerPrefs.SetInt("levelsPlayed1", 1);
		// The end piece at 40 comes before the stage's own end at 390. The fruit's renderer hides
		// first, and the score counts it only about half a second later.
		Stage(() => Scenes.Fruit(15, 2), () => Scenes.End(40));
		var fruit = GameObject.Find("fruit");
		Assert.True(Until(() => !fruit.renderer.enabled, 2));
		Assert.Equal(0, GameEventManager.collectablesScore);
		Play.Wait(0.5f);
		Assert.Equal(1, GameEventManager.collectablesScore);
		Assert.True(Until(() => GameEventManager.gameOver, 2));
		// 1400 = 1 fruit × 100 + 3 lives × 100 + the 1000 bonus for keeping all three lives, the
		// formula the next test checks. The finish also stores G for level 1, unlocks level 2 as U
		// and raises levelsPlayed to 2.
		Assert.Equal(1400, GameEventManager.gameScore);
		Assert.True(Until(() => GameObject.Find("medal")?.guiTexture.texture != null, 8));
		Assert.Equal("jb_scoring_gold", Texture("medal"));
		Assert.Equal("1400", GameObject.Find("scoreText").guiText.text);
		Assert.Equal("1000", GameObject.Find("livebonusText").guiText.text);
		Assert.Equal("G", PlayerPrefs.GetString("p1levelData1"));
		Assert.Equal("U", PlayerPrefs.GetString("p1levelData2"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelsPlayed1"));
	}

	[Theory]
	[InlineData(1, 0, 3, "", "G", "gold")]
	[InlineData(1, 2, 0, "", "S", "silver")]
	[InlineData(0, 0, 2, "", "B", "bronze")]
	[InlineData(1, 2, 0, "G", "G", "silver")]
	[InlineData(0, 0, 2, "S", "S", "bronze")]
	public void MedalsFollowTheScoreAgainstTheBest(int fruits, int jewels, int lives, string kept, string medal, string trophy)
	{
		PlayerPrefs.SetInt("profileSelected1", 1);
		PlayerPrefs.SetInt("levelsPlayed1", 2);
		PlayerPrefs.SetString("p1levelData1", kept);
		// The fruit at 300 keeps the hero busy while TriggerGameEnd ends the level directly with
		// the set counts. For example, 1 × 100 + 2 × 500 = 1100 earns silver. Rows with a stored
		// medal show that the trophy follows this score while the stored medal stays the better
		// one: G stays G after silver.
		Stage(() => Scenes.Fruit(300, 2));
		GameEventManager.collectablesScore = fruits;
		GameEventManager.jewelScore = jewels;
		GameEventManager.lifeScore = lives;
		GameEventManager.TriggerGameEnd();
		Assert.Equal(fruits * 100 + jewels * 500 + lives * 100 + (lives == 3 ? 1000 : 0), GameEventManager.gameScore);
		Assert.True(Until(() => GameObject.Find("medal")?.guiTexture.texture != null, 8));
		Assert.Equal("jb_scoring_" + trophy, Texture("medal"));
		Assert.Equal(medal, PlayerPrefs.GetString("p1levelData1"));
	}

	[Fact]
	public void NextLevelButtonGoesOnUntilTheLastLevel()
	{
		GameEventManager.isProfileCreated = true;
		GameEventManager.currentLevel = 44;
		Load(47);
		// Instantiating scorePrefab brings up the score screen, whose touch at (600, 70) moves
		// from level 44 to 45 and loads scene 48. A second press at level 45 loads nothing and
		// leaves the level unchanged.
		UnityEngine.Object.Instantiate(Control.scorePrefab);
		Play.Frame();
		Play.Touch(600, 70);
		Assert.True(Loads(48));
		Assert.Equal(45, GameEventManager.currentLevel);
		UnityEngine.Object.Instantiate(Control.scorePrefab);
		Play.Frame();
		Play.Touch(600, 70);
		Play.Wait(1.1f);
		Assert.Equal(48, Application.loadedLevel);
		Assert.Equal(45, GameEventManager.currentLevel);
	}

	[Fact]
	public void BushCostsALifeSlowsTheHeroAndKeepsHimOnTheGround()
	{
		Stage(() => Scenes.Obstacle("Bushes", 15));
		Assert.True(Until(() => GameEventManager.lives == 2, 2));
		// The lost life is the third icon, which fades to 0.25 alpha while the second stays full.
		// After a frame the hero runs at 7.5, and a jump touch is ignored.
		Assert.Equal(0.25f, GameObject.Find("Life3").guiTexture.color.a);
		Assert.Equal(1, GameObject.Find("Life2").guiTexture.color.a);
		Assert.True(Playing(Hero, "fumble"));
		Play.Frame();
		Assert.Equal(7.5f, Control.moveDirection.x);
		Left();
		Assert.False(Control.jumping);
	}

	[Fact]
	public void BlinkingIgnoresHitsUntilItEnds()
	{
		Stage(() => Scenes.Obstacle("Bushes", 15), () => Scenes.Obstacle("Stone", 19), () => Scenes.Obstacle("Bushes", 45));
		// The stone at 19 falls inside the blink that follows the bush at 15, so two lives remain
		// past 25. Only the bush at 45 takes the next life.
		Assert.True(Until(() => X > 25, 3));
		Assert.Equal(2, GameEventManager.lives);
		Assert.True(Until(() => GameEventManager.lives == 1, 4));
		Assert.True(X > 40);
	}

	[Fact]
	public void StoneKnocksTheHeroIntoARollAndCostsALife()
	{
		Stage(() => Scenes.Obstacle("Stone", 15));
		Assert.True(Until(() => GameEventManager.lives == 2, 2));
		Assert.True(Control.rockhit);
		Assert.True(Playing(Hero, "rock_rolling"));
		Play.Wait(0.2f);
		// The hit lifts the hero above y = 1 within 0.2 s, and rockhit clears within 3 s.
		Assert.True(Hero.transform.position.y > 1);
		Assert.True(Until(() => !Control.rockhit, 3));
	}

	[Fact]
	public void LastLifeEndsOnceWithTheGameOverMenu()
	{
		int ends = 0;
		Stage(() => Scenes.Animal("rikki", 20), () => Scenes.Obstacle("Bushes", 24));
		GameEventManager.lives = 1;
		// The bush at 24 comes right after rikki takes the last life, and LifeEnd still fires only
		// once. The restart menu shows gameover with eresume instead of resume, the hero's mesh is
		// hidden, and he no longer moves.
		GameEventManager.LifeEnd += () => ends++;
		Assert.True(Until(() => GameEventManager.lives == 0, 3));
		Assert.Equal("lifesover", GameEventManager.deathCondition);
		Assert.True(Playing(Hero, "deathshock"));
		Assert.True(Until(() => GameObject.FindWithTag("restartmenu") != null, 5));
		var menu = GameObject.FindWithTag("restartmenu").transform;
		Assert.False(menu.Find("resume").gameObject.active);
		Assert.True(menu.Find("gameover").guiTexture.enabled && menu.Find("eresume").gameObject.active);
		Assert.False(Child("Mowgli", "jb_cha_mowgli:grp_bdd/jb_cha_mowgli:jb_mowgli_geo").renderer.enabled);
		float x = X;
		Play.Wait(1);
		Assert.Equal(x, X);
		Assert.Equal(1, ends);
	}

	[Fact]
	public void PitStopsTheCameraAndTheHero()
	{
		Build(() => Scenes.Ground(-20, 20), () => Scenes.Pit(20), () => Scenes.Ground(30, 400));
		Assert.True(Until(() => GameEventManager.deathCondition == "pitfall", 3));
		// The fall plays one sound on deathbox, and afterwards neither the camera nor the hero
		// moves.
		Assert.Single(GameObject.Find("deathbox").audio.oneShots);
		float cam = Camera.transform.position.x, x = X;
		Play.Wait(1);
		Assert.Equal(cam, Camera.transform.position.x);
		Assert.Equal(x, X);
	}

	[Fact]
	public void WallMakesTheCameraRunOnUntilTheLifeEnds()
	{
		Stage(() => Scenes.Wall(20, 10));
		Assert.True(Until(() => Control.wallhit, 2));
		float x = X;
		Assert.True(Until(() => Control.death, 8));
		Assert.True(Camera.transform.position.x > x + Screen.width / 31);
		// The hero stays within 0.1 of where the wall stopped him, while the camera runs on past x
		// + Screen.width / 31 before the death.
		Assert.Equal(x, X, 1);
	}

	[Fact]
	public void BackPausesWithTheMenuAndBackAgainResumes()
	{
		Stage(() => Scenes.Animal("rikki", 200));
		// Loaded afresh: the first copy's scripts are gone and no longer answer the pause.
		Load(StageScene);
		Play.Wait(0.5f);
		Play.Key(KeyCode.Escape);
		// While paused, time stops, one pause sound plays, the animal's hit sound is muted and the
		// hero stays put. A second Escape removes the menu and restores all of these.
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.FindWithTag("pausemenu"));
		Assert.Null(GameObject.Find("eresume"));
		Assert.Single(GameObject.Find("pausesound").audio.oneShots);
		Assert.Contains("sound pausesound: pause", Host.Screen());
		Assert.Equal(0, GameObject.Find("hit").audio.volume);
		float x = X;
		Play.Wait(1);
		Assert.Equal(x, X);
		Play.Key(KeyCode.Escape);
		Assert.Null(GameObject.FindWithTag("pausemenu"));
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("sound pausesound", Host.Screen());
		Play.Wait(0.2f);
		Assert.True(X > x);
		Assert.Equal(1, GameObject.Find("hit").audio.volume);
	}

	[Fact]
	public void PauseMenuButtonsResumeMuteRestartAndLeave()
	{
		GameEventManager.isProfileCreated = true;
		Load(5);
		Play.Wait(0.3f);
		Play.Key(KeyCode.Escape);
		// The first two touches mute sound and music from the pause menu. (400, 310) resumes,
		// (400, 230) restarts the level with a new hero object, and (400, 150) leaves for level
		// selection. Each of these leaves timeScale at 1.
		Play.Touch(670, 50);
		Play.Touch(750, 50);
		Assert.False(GameEventManager.sounds);
		Assert.False(GameEventManager.music);
		Assert.Equal(0, GameObject.Find("pausesound").audio.volume);
		Assert.Equal("jb_pausemenu_music_off", Texture("pmusic"));
		Play.Touch(400, 310);
		Assert.Null(GameObject.FindWithTag("pausemenu"));
		Assert.Equal(1, Time.timeScale);
		Play.Key(KeyCode.Escape);
		var hero = Hero;
		Play.Touch(400, 230);
		Assert.True(Until(() => Hero != hero, 1.1f));
		Assert.Equal(1, Time.timeScale);
		Play.Wait(0.3f);
		Play.Key(KeyCode.Escape);
		Play.Touch(400, 150);
		Assert.True(Loads(1));
		Assert.Equal(1, Time.timeScale);
	}

	// Each kind: its clip in view, its reaction at the attack trigger, its hit clip when touched.
	[Theory]
	[InlineData("junglebird", "Junglebird_eating", null, "Junglebird_flying")]
	[InlineData("darzee", "Darzee_fly", "Darzee_flyaway", "Darzee_flyaway")]
	[InlineData("rikki", "Rikkitikki_idle", null, "Rikkitikki_hit")]
	[InlineData("Blackcobra", "Blackcobra_idle", "Blackcobra_attack", "Blackcobra_attack")]
	[InlineData("Wildboar", "wildboar_idle", "wildboar_attack", "wildboar_attack")]
	[InlineData("Ikki", "Ikki_walk", "Ikki_walk", "Ikki_defance")]
	[InlineData("Bullmonkey", "Bullmonkey_idle", "Bullmonkey_jumping", "Bullmonkey_hit")]
	[InlineData("Langur", "Langur_idleanimonground", "Langur_jumpanimliftright", "Langur_hitanimonground")]
	[InlineData("vine_langur", "Langur_treehanging", null, "Langur_hit")]
	[InlineData("tabaqui", "Tabaqui_idle", "Tabaqui_run", "Tabaqui_hit")]
	[InlineData("ponya", "Ponya_walk", null, "Ponya_hit")]
	[InlineData("ponya_2", "Ponya_idle", null, "Ponya_hit")]
	public void AnimalsWakeInViewReactAtTheirTriggerAndHitTheHero(string kind, string idle, string reaction, string hit)
	{
		Stage(() => Scenes.Animal(kind, 60));
		var animal = GameObject.Find(kind);
		var body = animal.transform.Find("hit").gameObject;
		Play.Wait(0.3f);
		// At 0.3 s the animal is still out of view and its AnimLauncher is off. Once its body is
		// visible it plays its visible sound, and its attack trigger switches off when reached.
		Assert.False(animal.GetComponent<AnimLauncher>().enabled);
		Assert.True(Until(() => body.renderer.isVisible, 3));
		Assert.Equal(kind + "_visiblesound", body.audio.clip.name);
		Assert.True(body.audio.isPlaying);
		if (idle != null) Assert.True(Playing(animal, idle));
		var attack = animal.transform.Find("attack").collider;
		Assert.True(Until(() => !attack.enabled, 3));
		if (reaction != null) Assert.True(Playing(animal, reaction));
		// A junglebird that flies off at the trigger never hits, so all three lives remain.
		if (kind == "junglebird" && Playing(animal, "Junglebird_flying"))
		{
			Play.Wait(2);
			Assert.Equal(3, GameEventManager.lives);
			return;
		}
		Assert.True(Until(() => GameEventManager.lives == 2, 3));
		Assert.True(Playing(animal, hit));
		Assert.Equal(kind + "_hitsound", body.audio.clip.name);
		Assert.True(Playing(Hero, "animal_hit"));
		if (animal.GetComponent<AnimalGrounding>() != null)
		{
			Play.Frame();
			// Animals with AnimalGrounding lose their collider after the hit, so the hero runs on
			// past them.
			Assert.False(animal.collider.enabled);
			Assert.True(Until(() => X > animal.transform.position.x + 3, 2));
			// Its fall speed grows all the while; the ground still holds it.
			Play.Wait(10);
			Assert.InRange(animal.transform.position.y, -0.01f, 0.01f);
		}
	}

	[Fact]
	public void SherKhanLoopsHisRunAndRoarsAsTheHeroPasses()
	{
		Stage(() => Scenes.SherKhan(15));
		var sher = GameObject.Find("sherkhan");
		Assert.Equal(WrapMode.Loop, sher.animation["Take 001"].wrapMode);
		// The roar is a single one-shot on sherkhansound, heard within 2 s while the loop plays.
		Assert.True(Until(() => GameObject.Find("sherkhansound").audio.oneShots.Count == 1, 2));
		Assert.True(Playing(sher, "Take 001"));
	}

	static void CatchTheVine()
	{
		// The jump is made once the hero passes 12, and the test waits up to 2 s for him to be
		// swinging.
		Assert.True(Until(() => X > 12, 2));
		Left();
		Assert.True(Until(() => Control.swinging, 2));
	}

	[Fact]
	public void VineCarriesTheHeroAndATouchJumpsOff()
	{
		Stage(() => Scenes.Vine(25, 18));
		CatchTheVine();
		// The hero is parented to the trigger and carried right and up. A jump touch unparents him
		// and sends him on at 13.
		Assert.Equal("vinetrigger", Hero.transform.parent.name);
		Assert.True(Playing(Hero, "Swing"));
		Assert.Equal(3.5f, Control.controller.height);
		var at = Hero.transform.position;
		Play.Wait(0.5f);
		Assert.True(Hero.transform.position.x > at.x + 2 && Hero.transform.position.y > at.y);
		Left();
		Assert.False(Control.swinging);
		Assert.Null(Hero.transform.parent);
		Assert.Equal(13, Control.moveDirection.x);
	}

	[Fact]
	public void AVineIsNotCaughtAgainUntilAnotherOne()
	{
		// The second vine's root is renamed so its trigger can be reached through vine2's
		// rope/vinetrigger path.
		Stage(() => Scenes.Vine(25, 18), () => { var other = Scenes.Vine(60, 18); other.name = "vine2"; return other; });
		CatchTheVine();
		var first = GameObject.Find("vinetrigger").transform.position;
		Left();
		Assert.True(Until(() => Hero.transform.parent == null && !Control.swinging, 1));
		Play.Wait(0.2f);
		// Placing the hero 3 below the first trigger again catches nothing, while the same offset
		// under the second vine catches at once.
		Hero.transform.position = first - new Vector3(0, 3, 0);
		Play.Frame();
		Assert.False(Control.swinging);
		Hero.transform.position = GameObject.Find("vine2").transform.Find("rope/vinetrigger").position - new Vector3(0, 3, 0);
		Play.Frame();
		Assert.True(Control.swinging);
	}

	[Fact]
	public void AVineHeldOverASecondEndsTheLife()
	{
		Stage(() => Scenes.Vine(25, 18));
		CatchTheVine();
		// Holding on for 1.1 s sets vinehit, and the death follows within 8 s.
		Play.Wait(1.1f);
		Assert.True(Control.vinehit);
		Assert.True(Until(() => Control.death, 8));
	}

	[Fact]
	public void TutorialPausesANewProfileUntilOk()
	{
		Load(4);
		// A new profile's tutorial pauses the hero: the jump hint is absent at 0.1 s and the slide
		// hint is shown by 0.4 s. The ok touch ends the pause, marks the profile as created, and
		// the hero then covers more than 5 units in 0.5 s.
		Assert.True(Until(() => GameObject.Find("ok") != null, 2));
		Assert.True(Control.inPause);
		Play.Wait(0.1f);
		Assert.Null(GameObject.Find("jump"));
		Play.Wait(0.3f);
		Assert.NotNull(GameObject.Find("slide"));
		float x = X;
		Play.Touch(575, 90);
		Assert.True(Until(() => !Control.inPause, 1));
		Assert.Null(GameObject.Find("ok"));
		Assert.True(GameEventManager.isProfileCreated);
		Play.Wait(0.5f);
		Assert.True(X > x + 5);
	}

	[Fact]
	public void TutorialLeavesAKnownProfileRunning()
	{
		GameEventManager.isProfileCreated = true;
		Load(4);
		// With a profile already created, the hero runs past 15 within 2 s without any ok button
		// or pause.
		Assert.True(Until(() => X > 15, 2));
		Assert.Null(GameObject.Find("ok"));
		Assert.False(Control.inPause);
	}

	[Fact]
	public void SceneEffectsRunOnTheirOwnObjects()
	{
		GameEventManager.isProfileCreated = true;
		// This capture is written before the load so the test can show it is never overwritten.
		File.WriteAllText("screenshot3.png", "kept");
		Load(4);
		Play.Wait(1);
		Assert.True(GameObject.Find("sheet").renderer.material.offsets.ContainsKey("_MainTex"));
		Assert.InRange(GameObject.Find("platform").transform.position.y, 7, 9.5f);
		var runner = GameObject.Find("runner");
		Assert.InRange(runner.transform.position.x, 9.5f, 10.5f);
		Assert.True(Playing(runner, "run"));
		var leaf = GameObject.Find("leaf").transform.eulerAngles;
		// x and y are taken modulo 360 after rounding so that an angle reported as 360 still
		// compares as 0.
		Assert.Equal(new Vector3(0, 0, 40), new Vector3((float)Math.Round(leaf.x) % 360, (float)Math.Round(leaf.y) % 360, (float)Math.Round(leaf.z)));
		Assert.False(GameObject.Find("sparks").particleEmitter.emit);
		Assert.False(GameObject.Find("dust").particleEmitter.emit);
		Assert.InRange(GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "dot(Clone)" || o.name == "dot"), 6, 8);
		Assert.Contains("WaitAndPrint", output.ToString());
		Assert.Contains("log (UnityEngine.Transform)", output.ToString());
		// On a phone the game's working folder is not its data folder, where the captures go.
		Environment.CurrentDirectory = Directory.CreateDirectory("elsewhere").FullName;
		Left();
		Left();
		Environment.CurrentDirectory = "..";
		// Back in the test folder, the capture written earlier is unchanged and screenshot5.png is
		// there, not in elsewhere.
		Assert.Equal("kept", File.ReadAllText("screenshot3.png"));
		Assert.True(File.Exists("screenshot5.png"));
	}

	[Fact]
	public void GuiPlacesScaleFromTheLayoutToTheScreenAndTheCameraTakesItsShape()
	{
		// The screen size is set before the load, so the GUI places and the camera's field of view
		// are computed for 1280 × 720.
		Screen.width = 1280;
		Screen.height = 720;
		GameEventManager.isProfileCreated = true;
		Load(4);
		Play.Frame();
		var head = GameObject.Find("hudmowgli").guiTexture.pixelInset;
		Assert.Equal(new[] { 652.5f, 48, 45 }, new[] { head.y, head.width, head.height });
		var label = GameObject.Find("levelname").guiText.pixelOffset;
		Assert.Equal(new[] { 992f, 660 }, new[] { label.x, label.y });
		Assert.Equal(38, GameObject.Find("camera").camera.fieldOfView);
	}

	[Fact]
	public void AdsAskForABannerThatNeverShowsAndToggleEveryTenSecondsOfPlay()
	{
		Load(0);
		// The main menu prints the banner request and the licence refusal.
		Assert.Contains("Ads: banner YOUR_AD_UNIT_ID BANNER", output.ToString());
		Assert.Contains("licence refused", output.ToString());
		Stage();
		Assert.True(AdvertisementHandler.addsEnabeld);
		Play.Wait(10.2f);
		Assert.True(AdvertisementHandler.addsHide);
		Play.Key(KeyCode.Escape);
		Assert.False(AdvertisementHandler.addsEnabeld);
		Play.Key(KeyCode.Escape);
		// Hidden at 10.2 s and still hidden at 10.2 + 9.5 = 19.7 s, the ad shows again by 20.5 s,
		// so the flag flips at each tenth second of play. The pause and resume between them run no
		// frames.
		Play.Wait(9.5f);
		Assert.True(AdvertisementHandler.addsHide);
		Play.Wait(0.8f);
		Assert.False(AdvertisementHandler.addsHide);
	}
}
