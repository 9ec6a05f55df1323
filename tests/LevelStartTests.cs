/*
 * Loads campaign levels from a clean save and checks what their first seconds print: level
 * content, loading screen, start positions, controls and voice lines, and what stays hidden. Some
 * tests then reload in the same run to show that a saved flag changes the start.
 */
using UnityEngine;
using Xunit;

// Starting a campaign level.
public class LevelStartTests
{
	[Fact]
	public void Level2StartsWithItsContentPlayerVoiceAndColourPicker()
	{
		// Without crosshair_set saved, level 2 opens the crosshair picker and leaves the weapon
		// controls hidden; the thirst line must print directly before the hunger line.
		string output = Play.Clean("pref Selected_level 2", "load Level1", "wait 3");
		Assert.Contains("Level 2 shown", output);
		Assert.Contains("Loading_Screen hidden", output);
		Assert.Contains("FPS Main at (100.0, 0.0, 20.0)", output);
		Assert.Contains("fps_MovementControls shown", output);
		Assert.Contains("FirePlace_Smoke shown", output);
		Assert.Contains("sound findFoodWater", output);
		Assert.Contains("crosshair_ColorPicker shown", output);
		Assert.DoesNotContain("weapons_RelatedControls shown", output);
		Assert.Contains("FPS Player thirst 70\nFPS Player hunger 40", output);
		Assert.True(Play.Get<FPSPlayer>("FPS Player").usePlayerHunger);
		Assert.Equal(5f, Play.Get<LevelTimer_System>("Level_Timer").dayLight_Delay);
		// a saved level past the last one still gets its loading screen
		Assert.Contains("Loading_Screen hidden", Play.Clean("pref Selected_level 37", "load Level1", "wait 3"));
	}

	[Fact]
	public void Level1PlaysTheCutSceneUntilItsEndEventThenTheSkipButtonOnALaterStart()
	{
		// No Selected_level is saved, yet the run shows Level 1 with its cut scene, rain filter
		// and voice, and without the movement controls.
		string output = Play.Clean("load Level1", "wait 12");
		Assert.Contains("Level 1 shown", output);
		Assert.Contains("Cut_Scene_Plane animator Level1_Starting_CutScene on", output);
		Assert.Contains("Main Camera CameraFilterPack_Atmosphere_Rain_Pro on", output);
		Assert.Contains("sound shelter", output);
		Assert.DoesNotContain("fps_MovementControls shown", output);

		// The cut scene's end event saves cutScene_level1 as 1 and gives control to the player;
		// the first cave marker shows only some 16 s later.
		Host.Run("tap Cut_Scene Aniamtion_Completed_Event");
		Host.Run("wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("cutScene_level1"));
		Assert.False(Host.Find("Cut_Scene_Plane").activeSelf);
		Assert.True(Host.Find("fps_MovementControls").activeSelf);
		Assert.False(Host.Find("Cave_Marker_0").activeSelf);
		Host.Run("wait 16");
		Assert.True(Host.Find("Cave_Marker_0").activeSelf);

		// Reloading in the same run keeps the saved flag, so the skip button shows.
		Host.Run("load Level1");
		Host.Run("wait 1");
		Assert.True(Host.Find("skipButton").activeSelf);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void WolfLevelPutsWilsonAtTheStartWithWolfControls()
	{
		// On the wolf level, Wilson takes the start position and the wolf controls replace the
		// player's movement controls.
		string output = Play.Clean("pref Selected_level 9", "pref crosshair_set 1", "load Level1", "wait 3");
		Assert.Contains("Wilson at (100.0, 0.0, 90.0)", output);
		Assert.Contains("wolf_movementControls shown", output);
		Assert.Contains("Wolf_Buffalos shown", output);
		Assert.DoesNotContain("fps_MovementControls shown", output);
		Assert.Contains("gp_1 shown", output);
	}

	[Fact]
	public void MultiLoadingShowsEachPictureThenTheWeaponControlsFromLevel4()
	{
		// With multi-loading saved, level 4 shows its own loading picture rather than the shared
		// image, and the weapon controls and crosshair are on.
		string output = Play.Clean("pref Selected_level 4", "pref Using_MultiLoading Yes", "pref crosshair_set 1", "load Level1", "wait 2");
		Assert.Contains("Loading_Picture_4 shown", output);
		Assert.DoesNotContain("Loading_Image shown", output);
		Assert.Contains("weapons_RelatedControls shown", output);
		Assert.True(Play.Get<FPSPlayer>("FPS Player").crosshairEnabled);
	}

	[Fact]
	public void VoiceOversFollowTheLevel()
	{
		// Level 21 must whistle twice within 17 s; level 27's out-of-ammo line comes after 4 s but
		// before 6 s.
		string whistles = Play.Clean("pref Selected_level 21", "load Level1", "wait 17");
		Assert.Contains("sound whereAreYouWilson", whistles);
		Assert.Equal(2, whistles.Split("sound whilseWilson").Length - 1);
		string ammo = Play.Clean("pref Selected_level 27", "load Level1", "wait 4");
		Assert.DoesNotContain("sound outOfAmmunation", ammo);
		Assert.Contains("sound outOfAmmunation", Play.Clean("pref Selected_level 27", "load Level1", "wait 6"));
		// Level 8 plays its voice and ticks its first objective within 13 s with no input.
		string level8 = Play.Clean("pref Selected_level 8", "load Level1", "wait 13");
		Assert.Contains("sound whatsThatSound", level8);
		Assert.Contains("Objective_1 ticked", level8);
	}
}
