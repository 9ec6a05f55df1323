/*
 * Drives the gameplay scene with Play and Host commands, then checks the printed lines, scene
 * objects, saved PlayerPrefs and component fields that each dialog and HUD element leaves behind.
 * Most tests begin with Play.Clean, which resets saves and fails on any error line. They then
 * carry on with Host.Run in the same run, so saved values still hold after a later "load Level1".
 * An occurrence count uses Split(text).Length - 1: one match splits into 2 pieces and counts as 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The gameplay scene's dialogs and HUD.
public class GameplayDialogTests
{
	/// <summary>
	/// Starts level 5 as a returning player: crosshair_set 1 skips the colour picker, and the 3 s
	/// wait lets the level finish starting before any tap. Tests that need only part of it index
	/// the array.
	/// </summary>
	static readonly string[] level5 = { "pref Selected_level 5", "pref crosshair_set 1", "load Level1", "wait 3" };

	[Fact]
	public void ObjectivesPanelShowsTheLinesUpToTheCurrentOneAndTicksFinishedOnes()
	{
		string output = Play.Clean(level5);
		Host.Run("tap Objectives objectivePopUp");
		Assert.True(Host.Find("Objective_Panel").activeSelf);
		Assert.Equal("Find Food and Water.", Play.Get<Text>("Objective_1_Label").text);
		// Before any objective is done, only the first line is shown and the second stays hidden.
		Assert.False(Host.Find("Objective_2").activeSelf);
		Host.Run("tap Objectives objectiveClose");
		Assert.False(Host.Find("Objective_Panel").activeSelf);

		Host.Run("tap Resource_Manager UpdateCans_Used 3");
		Host.Run("tap Resource_Manager UpdateFood_Used 3");
		Assert.True(Play.Get<Toggle>("Objective_1").isOn);
		Assert.True(Host.Find("Objective_Panel").activeSelf);
		Assert.Equal("Tame the wolf", Play.Get<Text>("Objective_2_Label").text);
		Assert.False(Play.Get<Toggle>("Objective_2").isOn);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void CrosshairColourIsPickedOnceThenSavedAndUsed()
	{
		// No crosshair_set is saved here, so level 2 opens the picker; doneButton must hide it,
		// show gp_1, save the flag and each colour channel, and hand the colour to the player.
		string output = Play.Clean("pref Selected_level 2", "load Level1", "wait 3", "tap Crosshair_Preview color 0,1,0.5", "tap Gameplay_Script doneButton");
		Assert.Contains("Crosshair_Preview colour 0,1,0.5", output);
		Assert.Contains("crosshair_ColorPicker hidden", output);
		Assert.Contains("gp_1 shown", output);
		Assert.Equal(1, PlayerPrefs.GetInt("crosshair_set"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("crosshair_Color_B"));
		Assert.Equal(new Color(0f, 1f, 0.5f), Play.Get<FPSPlayer>("FPS Player").crosshairColor);

		// The reload stays in the same run, so the crosshair_set saved by doneButton keeps the
		// picker hidden this time.
		Host.Run("load Level1");
		Host.Run("wait 3");
		Assert.False(Host.Find("crosshair_ColorPicker").activeSelf);
		Assert.True(Host.Find("gp_1").activeSelf);
	}

	/// <summary>
	/// With 1 saved the slider reads 1; with 4 saved it reads 3, yet pressing done still applies
	/// and saves quality level 4.
	/// </summary>
	[Theory]
	[InlineData(1, 1f, 1, 1)]
	[InlineData(4, 3f, 4, 4)]
	public void SettingsShowSavedValuesAndSaveQualityAndSensitivity(int savedQuality, float qualitySlider, int qualityLevel, int savedAfter)
	{
		Play.Clean(level5);
		// The saved sensitivity of 8 is replaced by the slider's 3, so the camera speed check
		// shows that the new value, not the saved one, was applied.
		Host.Run("pref Touch_Sensa 8");
		Host.Run("pref Graphics_QualitySettings " + savedQuality);
		Host.Run("tap Gameplay_Script settingsDialoug_show");
		Assert.True(Host.Find("settings_Dialoug").activeSelf);
		Assert.Equal(qualitySlider, Play.Get<Slider>("Graphics_Quality_Slider").value);
		Host.Run("tap Touch_Sensitivity_Slider value 3");
		Host.Run("tap Gameplay_Script touchSensitivityUpdate");
		Assert.Equal("Touch Sensitivity : 3", Play.Get<Text>("Touch_Sensitivity_Text").text);
		Host.Run("tap Gameplay_Script settingsBar_done");
		Assert.Equal(qualityLevel, QualitySettings.GetQualityLevel());
		Assert.Equal(savedAfter, PlayerPrefs.GetInt("Graphics_QualitySettings"));
		Assert.Equal(3f, Play.Get<Examples.Scenes.TouchpadCamera.RotateCamera>("FPS Camera").RotationSpeed);
		Assert.True(Host.Find("settingSaved_text").activeSelf);
		// The note that settings were saved must hide itself within 2.1 s of done.
		Host.Run("wait 2.1");
		Assert.False(Host.Find("settingSaved_text").activeSelf);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void ControlTypeSwitchesIsSavedAndUsedByALaterLevel()
	{
		Play.Clean(level5);
		// Each tap switches between joystick and movement buttons and saves "Yes" or "No"; the
		// reload in the same run shows that the saved choice is read when the level starts.
		Host.Run("tap Gameplay_Script change_controllingType");
		Assert.True(Host.Find("Joystick").activeSelf);
		Assert.False(Host.Find("Movement_Buttons").activeSelf);
		Assert.Equal("Yes", PlayerPrefs.GetString("Controller_joystick"));
		Host.Run("load Level1");
		Assert.True(Play.Get<InputControl>("FPS Player").using_joyStick);
		Assert.True(Host.Find("Joystick_Icon").activeSelf);
		Host.Run("tap Gameplay_Script change_controllingType");
		Assert.True(Host.Find("Movement_Buttons").activeSelf);
		Assert.Equal("No", PlayerPrefs.GetString("Controller_joystick"));
	}

	[Fact]
	public void PauseStopsTimeAndReleasesButtonsThenResumeRestartAndHome()
	{
		Play.Clean(level5);
		// Forward is held by hand first so the test can see pause release it.
		Play.Get<InputControl>("FPS Player").forwardPressed = true;
		Host.Run("key Escape");
		Assert.True(Host.Find("pause_dailoug").activeSelf);
		Assert.False(Host.Find("GP_Sound").activeSelf);
		Assert.False(Host.Find("gp_1").activeSelf);
		Assert.False(Play.Get<InputControl>("FPS Player").forwardPressed);
		// Pause must bring timeScale close to zero, and resume must put it back to exactly 1.
		Assert.True(Time.timeScale < 0.001f);
		Host.Run("tap Gameplay_Script resume_game_play");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Host.Find("pause_dailoug").activeSelf);
		Assert.True(Host.Find("GP_Sound").activeSelf);

		// Restart runs in a fresh run without the 3 s wait; the level announcement prints once at
		// load and once after the restart, so the count is 2.
		string restart = Play.Clean(level5[0], level5[1], level5[2], "tap Gameplay_Script restart_game_play", "wait 0.1");
		Assert.Equal(2, restart.Split("Level 5 shown").Length - 1);
		string home = Play.Clean(level5[0], level5[1], level5[2], "tap Gameplay_Script home", "wait 0.1");
		Assert.Contains("scene Main_Menu (empty: no scripts)", home);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelOnceAndOffersRatingOnLevel3()
	{
		// Two completes and then a fail: unlockLevel rises once from 3 to 4, the completion sound
		// plays once, the fail is ignored, and on level 3 the rating dialog shows in place of the
		// complete dialog.
		string output = Play.Clean("pref Selected_level 3", "pref unlockLevel 3", "load Level1", "wait 3", "tap Gameplay_Script level_complete_dailoug", "tap Gameplay_Script level_complete_dailoug", "tap Gameplay_Script level_fail_dailoug");
		Assert.Equal(4, PlayerPrefs.GetInt("unlockLevel"));
		Assert.True(Host.Find("rate_us_dialoug").activeSelf);
		Assert.False(Host.Find("level_complete").activeSelf);
		Assert.False(Host.Find("level_fail").activeSelf);
		Assert.Equal(1, output.Split("sound Level Complete Sound").Length - 1);

		// unlockLevel 9 is already past level 3 and must stay 9, and with rateDialoug_show saved
		// the ordinary complete dialog shows instead of the rating one.
		output = Play.Clean("pref Selected_level 3", "pref unlockLevel 9", "pref rateDialoug_show 1", "load Level1", "wait 3", "tap Gameplay_Script level_complete_dailoug");
		Assert.Equal(9, PlayerPrefs.GetInt("unlockLevel"));
		Assert.True(Host.Find("level_complete").activeSelf);
		Assert.False(Host.Find("rate_us_dialoug").activeSelf);
	}

	[Fact]
	public void Level10OffersSurvivalOnceAndItsButtonsLoadTheirScenes()
	{
		// Completing level 10 offers survival mode; after noThankYou and a reload in the same run,
		// completing again shows the ordinary dialog, so the offer is made once.
		Play.Clean("pref Selected_level 10", "load Level1", "wait 3", "tap Gameplay_Script level_complete_dailoug");
		Assert.True(Host.Find("survivalMode_dialoug").activeSelf);
		Host.Run("tap Gameplay_Script noThankYou");
		Assert.False(Host.Find("survivalMode_dialoug").activeSelf);
		Host.Run("load Level1");
		Host.Run("tap Gameplay_Script level_complete_dailoug");
		Assert.True(Host.Find("level_complete").activeSelf);
		Host.Run("tap Gameplay_Script rateUSButton");
		Host.Run("tap Gameplay_Script dislike");
		// Continuing loads Zombie_Survival within 2.5 s; help_done is not saved in this run, so
		// the help image opens with time stopped until help_done is tapped.
		Host.Run("tap Gameplay_Script continue_Survival");
		Host.Run("wait 2.5");
		Assert.Equal("Zombie_Survival", Engine.SceneName);
		Assert.True(Host.Find("helpImage").activeSelf);
		Assert.True(Time.timeScale < 0.001f);
		Host.Run("tap Gameplay_Script help_done");
		Assert.False(Host.Find("helpImage").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void LevelFailShowsOnceAndNextGoesToTheNextLevelOrAfterTheLastToTheMenu()
	{
		// A fail tapped twice prints its dialog once, a complete tapped after it is ignored, and
		// failing also vibrates.
		string output = Play.Clean("pref Selected_level 6", "load Level1", "wait 3", "tap Gameplay_Script level_fail_dailoug", "tap Gameplay_Script level_fail_dailoug", "tap Gameplay_Script level_complete_dailoug");
		Assert.Equal(1, output.Split("level_fail shown").Length - 1);
		Assert.DoesNotContain("level_complete shown", output);
		Assert.Contains("vibration", output);
		// Next raises the saved level from 6 to 7 and shows Level 7.
		Host.Run("tap Gameplay_Script next_button_pressed");
		Host.Run("wait 0.1");
		Assert.Equal(7, PlayerPrefs.GetInt("Selected_level"));
		Assert.True(Host.Find("Level 7").activeSelf);

		// Starting from a saved level of 36, not_now_rate goes to Main_Menu and saves
		// Coming_From_GP as "Yes".
		Play.Clean("pref Selected_level 36", "load Level1", "wait 1", "tap Gameplay_Script not_now_rate", "wait 0.1");
		Assert.Equal("Main_Menu", Engine.SceneName);
		Assert.Equal("Yes", PlayerPrefs.GetString("Coming_From_GP"));
	}

	[Fact]
	public void HudBitsShowAndHideInTime()
	{
		Play.Clean(level5);
		// The first tap opens the movement panel and locks its button until 1.1 s have passed; a
		// second tap closes the panel.
		Host.Run("tap Gameplay_Script moveOutPanel");
		Assert.True(Play.Get<Animator>("Movement_Panel").GetBool("display_popup_Panel"));
		Assert.False(Play.Get<Button>("Movement_Panel").interactable);
		Host.Run("wait 1.1");
		Assert.True(Play.Get<Button>("Movement_Panel").interactable);
		Host.Run("tap Gameplay_Script moveOutPanel");
		Assert.False(Play.Get<Animator>("Movement_Panel").GetBool("display_popup_Panel"));

		// The quoted argument arrives as one string, so "Find the cave" is printed whole.
		string output = Play.Then("tap Gameplay_Script showSec_Dialoug \"Find the cave\"", "tap Gameplay_Script displayHelpText Hint");
		Assert.Contains("Secondary_Dialog_Text text \"Find the cave\"", output);
		Assert.Contains("Help_Text text \"Hint\"", output);
		Host.Run("tap Gameplay_Script OkSec_Dailoug");
		Assert.False(Host.Find("Secondary_Dialog").activeSelf);

		// The blood hit filter turns on at once and is off again within 0.5 s.
		Host.Run("tap Gameplay_Script bloodHitEffectManager");
		Assert.True(Play.Get<CameraFilterPack_AAA_Blood_Hit>("Main Camera").enabled);
		Host.Run("wait 0.5");
		Assert.False(Play.Get<CameraFilterPack_AAA_Blood_Hit>("Main Camera").enabled);

		Host.Run("tap Gameplay_Script healingHerb_enabled");
		Assert.True(Host.Find("Healing_Herbs").activeSelf);
		Host.Run("tap Gameplay_Script interact_withDown_Wolf");
		Assert.True(Host.Find("wolf_Dude").activeSelf);
		// At 5.3 s the wolf is still out and the marker is hidden; by 5.5 s the wolf is gone and
		// Cave_Marker_20 is shown.
		Host.Run("wait 5.3");
		Assert.False(Host.Find("Cave_Marker_20").activeSelf);
		Host.Run("wait 0.2");
		Assert.False(Host.Find("wolf_Dude").activeSelf);
		Assert.True(Host.Find("Cave_Marker_20").activeSelf);
		Assert.Equal(0, Engine.Errors);
	}
}
