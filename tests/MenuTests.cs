/*
 * Menu tests load a scene with Game's Load, drive it with Play's touches, clicks, keys and typing,
 * and then check the objects found by name, their textures, GameEventManager's statics and the
 * PlayerPrefs keys that result. Profile writes a saved profile's keys before the scene loads, so a
 * test can start with stored slots. Scene 0 is the main menu, 1 level selection and 3 the
 * instructions, and Loads waits up to 1.1 seconds for an asynchronous load to land.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 1, 2, 3, 4 and 12: the menus, profiles, level selection, intro and loading, instructions.
public class MenuTests : Game
{
	static void Back() { Play.Key(KeyCode.Escape); }

	/// <summary>
	/// Keys carry the slot number and medals[0] belongs to level 1, so Profile(1, "Baloo", 4, "G",
	/// "S", "B", "U") writes p1levelData1 = G through p1levelData4 = U.
	/// </summary>
	static void Profile(int slot, string name, int levelsPlayed, params string[] medals)
	{
		PlayerPrefs.SetString("Player Name" + slot, name);
		PlayerPrefs.SetInt("levelsPlayed" + slot, levelsPlayed);
		for (int level = 1; level <= medals.Length; level++) PlayerPrefs.SetString("p" + slot + "levelData" + level, medals[level - 1]);
	}

	[Fact]
	public void MainMenuCreditsShowAndBackReturnsThenExitQuits()
	{
		Load(0);
		// This touch opens the credits. Escape closes them and returns to the main menu, and the
		// touch at (160, 90) then sets Host.quit.
		Play.Touch(160, 250);
		Assert.NotNull(GameObject.Find("creditspage"));
		Assert.Equal("credits", GameEventManager.currentMenu);
		Back();
		Assert.Null(GameObject.Find("creditspage"));
		Assert.Equal("main", GameEventManager.currentMenu);
		Play.Touch(160, 90);
		Assert.True(Host.quit);
	}

	[Fact]
	public void BackInEachMenu()
	{
		Load(0);
		// Escape on the main menu opens the exit box, and the touch at (640, 250) answers no. The
		// two Escapes after that open and close the box again, so the same touch finds nothing and
		// Host.quit stays false. Escape also leaves the instructions for scene 0, and (480, 250)
		// in a fresh box quits.
		Back();
		Assert.Equal("exit", GameEventManager.currentMenu);
		Assert.Equal("jb_exit_menu_no", Texture("no"));
		Play.Touch(640, 250);
		Assert.Null(GameObject.Find("no"));
		Assert.Equal("main", GameEventManager.currentMenu);
		Back();
		Back();
		Assert.Null(GameObject.Find("no"));
		Play.Touch(640, 250);
		Assert.False(Host.quit);
		Play.Touch(160, 170);
		Assert.True(Loads(3));
		Back();
		Assert.True(Loads(0));
		Back();
		Play.Touch(480, 250);
		Assert.True(Host.quit);
	}

	[Fact]
	public void SoundAndMusicButtonsSwitchTexturesFlagsAndVolume()
	{
		Load(0);
		// These two touches turn sound and music off. The third touch turns only the music back
		// on, and the music's volume returns to 1.
		Play.Touch(670, 50);
		Play.Touch(750, 50);
		Assert.False(GameEventManager.sounds);
		Assert.False(GameEventManager.music);
		Assert.Equal("jb_mainmenu_soundfx_off", Texture("sound"));
		Assert.Equal(0, GameObject.FindWithTag("music").audio.volume);
		Play.Touch(750, 50);
		Assert.Equal("jb_mainmenu_music_on", Texture("music"));
		Assert.Equal(1, GameObject.FindWithTag("music").audio.volume);
	}

	[Fact]
	public void QuitButtonAndConfirmBoxQuit()
	{
		Load(0);
		Play.Click(566, 365);
		// A frame runs after each click before Host.Screen is read, so the check sees the GUI
		// drawn after that click.
		Play.Frame();
		Assert.Contains("box \"You sure?\"", Host.Screen());
		Play.Click(60, 395);
		Play.Frame();
		Assert.DoesNotContain("You sure?", Host.Screen());
		Play.Click(566, 365);
		Play.Click(60, 425);
		Assert.True(Host.quit);
		// Host.quit is cleared so that the last assert shows the touch at (765, 445) quitting on
		// its own.
		Host.quit = false;
		Play.Touch(765, 445);
		Assert.True(Host.quit);
	}

	[Fact]
	public void NewProfileIsNamedStoredSelectedAndOpensLevelSelection()
	{
		Load(0);
		Play.Touch(160, 410);
		Assert.Equal("profile", GameEventManager.currentMenu);
		Play.Touch(150, 400);
		Assert.Contains("field \"profile\"", Host.Screen());
		// Seven backspaces come before the name. The saved name is "Bagheera the", the typed text
		// cut to its first 12 characters.
		Play.Type("\b\b\b\b\b\b\bBagheera the panther");
		Play.Click(400, 200);
		Assert.Equal("Bagheera the", PlayerPrefs.GetString("Player Name1"));
		Assert.Equal(1, PlayerPrefs.GetInt("profileSelected1"));
		Assert.False(GameEventManager.isProfileCreated);
		Assert.True(Loads(1));
	}

	[Fact]
	public void ProfileRowsCountMedalsAndBlankNamesShowEmpty()
	{
		// Slot 2 holds three golds but has levelsPlayed 2, and its gold count reads 2, so only
		// levels up to levelsPlayed are counted. Baloo's U appears in none of the three counts. A
		// blank name shows as an empty row whose profileclick texture stays on.
		Profile(1, "Baloo", 4, "G", "S", "B", "U");
		Profile(2, "", 2, "G", "G", "G");
		Load(0);
		Play.Touch(160, 330);
		Assert.Equal("Baloo", GameObject.Find("profileTextName1").guiText.text);
		Assert.False(GameObject.Find("profileclick1").guiTexture.enabled);
		Assert.Equal(new[] { "1", "1", "1" }, new[] { "Gold", "Silver", "Bronze" }.Select(m => GameObject.Find("profile" + m + "Text1").guiText.text));
		Assert.Equal("", GameObject.Find("profileTextName2").guiText.text);
		Assert.True(GameObject.Find("profileclick2").guiTexture.enabled);
		Assert.Equal("2", GameObject.Find("profileGoldText2").guiText.text);
	}

	[Fact]
	public void SelectLoadsOnlyAStoredSlotAndDeleteClearsTheRow()
	{
		Profile(2, "Kaa", 2, "G", "U");
		Load(0);
		Play.Touch(160, 330);
		// Touching select on this row loads nothing within the wait, while Touch(700, 290) deletes
		// slot 2's name and medal keys and resets its row.
		Play.Touch(560, 410);
		Assert.False(Loads(1));
		Play.Touch(700, 290);
		Assert.False(PlayerPrefs.HasKey("Player Name2"));
		Assert.False(PlayerPrefs.HasKey("p2levelData1"));
		Assert.Equal("", GameObject.Find("profileTextName2").guiText.text);
		Assert.Equal("0", GameObject.Find("profileGoldText2").guiText.text);
		Assert.True(GameObject.Find("profileclick2").guiTexture.enabled);
		// Hathi's name is stored after the rows were drawn, yet selecting that row still loads
		// level selection, so the check reads the stored key at the moment of the touch.
		PlayerPrefs.SetString("Player Name3", "Hathi");
		Play.Touch(560, 170);
		Assert.True(Loads(1));
		Assert.Equal(1, PlayerPrefs.GetInt("profileSelected3"));
		Assert.True(GameEventManager.isProfileCreated);
	}

	[Fact]
	public void PlayerPrefKeysAndTheSelectedProfile()
	{
		Load(0);
		var pref = GameObject.Find("mainmenu").GetComponent<PlayerPref>();
		// With no profile flag stored the selected profile reads 4. Selecting 3 and then 2 leaves
		// profileSelected3 at 0, and profileSelected1 exists afterwards although slot 1 was never
		// chosen.
		Assert.Equal(4, pref.getSelectedProfile());
		pref.setSelectedProfile(3);
		pref.setSelectedProfile(2);
		Assert.Equal(2, pref.getSelectedProfile());
		Assert.Equal(0, PlayerPrefs.GetInt("profileSelected3"));
		pref.setLevelMedal(1, "S", 4);
		Assert.Equal("S", PlayerPrefs.GetString("p1levelData4"));
		Assert.True(PlayerPrefs.HasKey("profileSelected1"));
	}

	[Fact]
	public void PlayWithASelectedProfileOpensLevelSelectionAndATapStartsTheLevel()
	{
		Profile(1, "Akela", 2, "S", "U");
		PlayerPrefs.SetInt("profileSelected1", 1);
		Load(0);
		Play.Touch(160, 410);
		Assert.True(Loads(1));
		// The level tap sets currentLevel to 2 and loads scene 5.
		Play.Touch(400, 250);
		Assert.Equal(2, GameEventManager.currentLevel);
		Assert.True(Loads(5));
	}

	[Fact]
	public void LevelTapsSkipLockedLevelsAndDrags()
	{
		GameEventManager.isProfileCreated = true;
		GameEventManager.music = false;
		Load(1);
		// With music switched off before the load, the level menu's own audio starts silent.
		// Neither the tap at (620, 250) nor the short swipe leaves scene 1 within a second.
		Assert.Equal(0, GameObject.Find("menuaudio").audio.volume);
		Play.Touch(620, 250);
		Play.Swipe(170, 250, 190, 260);
		Play.Wait(1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void WithoutAProfileALevelTapShowsTheLoadingThenTheIntroThenLevelOne()
	{
		Load(1);
		Play.Touch(400, 250);
		// The loading dots appear over time: none at 0.1 s, the second but not the third by 0.45
		// s. Scene 2 then loads, and scene 4 follows within another 3.5 s.
		Play.Wait(0.1f);
		Assert.Null(GameObject.Find("dot1"));
		Play.Wait(0.35f);
		Assert.NotNull(GameObject.Find("dot2"));
		Assert.Null(GameObject.Find("dot3"));
		var runner = GameObject.Find("loadingmowgli");
		Assert.Equal(WrapMode.Loop, runner.animation["run"].wrapMode);
		Assert.True(Playing(runner, "run"));
		Assert.True(Loads(2));
		Assert.True(Until(() => Application.loadedLevel == 4, 3.5f));
	}

	[Fact]
	public void InstructionsScrollWithinTheirBoundsLogSwipesAndBackGoesHome()
	{
		Load(3);
		var text = GameObject.Find("textpart").transform;
		var tabs = GameObject.Find("tabpart").transform;
		var pictures = GameObject.Find("picturepart").transform;
		// A 200-pixel swipe up moves the pictures to 200 × 0.05 = 10 and the text into 0.3–0.5. A
		// second swipe lifts the text further but keeps it below 1. A leftward swipe keeps the
		// tabs inside -2.54 to -0.01 and prints "left swipe".
		Play.Swipe(400, 100, 400, 300);
		Assert.InRange(text.position.y, 0.3f, 0.5f);
		Assert.Equal(200 * 0.05f, pictures.position.y, 3);
		Play.Swipe(400, 300, 400, 500);
		Assert.InRange(text.position.y, 0.7f, 0.99f);
		Play.Swipe(600, 240, 400, 240);
		Assert.InRange(tabs.position.x, -2.54f, -0.01f);
		Assert.Contains("left swipe", output.ToString());
		Back();
		Assert.True(Loads(0));
	}
}
