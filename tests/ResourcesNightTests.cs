/*
 * Plays the resource, night and barricade parts of campaign levels and checks the printed lines,
 * saved values and fields they change. Play.Level starts each part as a returning player 3 s in.
 * Wood taps setTotalWood_User with each count in turn, FoodAndWater taps three cans and three
 * food, and LightAll walks to each of the four torches and lights it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Trees, food and water, back to the cave, day and night, torches, the barricade.
public class ResourcesNightTests
{
	/// <summary>
	/// All counts run in one Then, so the returned text covers every tap; StoryTests reuses this
	/// for the raft level.
	/// </summary>
	internal static string Wood(params int[] counts) => Play.Then(counts.Select(n => "tap Resource_Manager setTotalWood_User " + n).ToArray());

	static string FoodAndWater() => Play.Then("tap Resource_Manager UpdateCans_Used 3", "tap Resource_Manager UpdateFood_Used 3");

	[Fact]
	public void EveryEvenWoodCountIsATreeAndTheFifthSendsBackToTheCave()
	{
		// Only even counts make trees: 1, 2, 3, 4, 6, 8 give trees at 2, 4, 6 and 8, so the label
		// stops at 4 / 5, and the count of 10 brings the fifth.
		Play.Level(4);
		string output = Wood(1, 2, 3, 4, 6, 8);
		Assert.Contains("Tree_Objective_Text text \"Trees Taken Down = 1 / 5\"", output);
		Assert.Contains("Tree_Objective_Text text \"Trees Taken Down = 4 / 5\"", output);
		Assert.DoesNotContain("Cave_Marker_3 shown", output);
		output = Wood(10);
		Assert.Contains("Trees Taken Down = 5 / 5\"\nTree_Objective hidden\nObjective_1 ticked", output);
		Assert.Contains("Cave_Marker_3 shown", output);
		// Saving stores the raw count of 10, not the tree count, and loading reads 10 back after
		// the field is zeroed.
		Play.Then("tap Resource_Manager saveData_Wood");
		Assert.Equal(10, PlayerPrefs.GetInt("total_wood"));
		Play.Get<Resource_Management_System>("Resource_Manager").totalWood_User = 0;
		Assert.Equal(10, Play.Get<Resource_Management_System>("Resource_Manager").loadData_Wood());
	}

	[Fact]
	public void TreesOnLumberLevelsLeadToEachLevelsNextStep()
	{
		// Five trees lead to a different step on each level: a night marker on 11, zombies on 12
		// with lookAtZombies cleared by 2.1 s, the raft voice on 20, and no tree label at all on
		// 2.
		Play.Level(11);
		Assert.Contains("Night_Marker_1 shown", Wood(2, 4, 6, 8, 10));
		Play.Level(12);
		Assert.Contains("Zombies_Level12 shown", Wood(2, 4, 6, 8, 10));
		Assert.True(Play.Get<Resource_Management_System>("Resource_Manager").lookAtZombies);
		Play.Then("wait 2.1");
		Assert.False(Play.Get<Resource_Management_System>("Resource_Manager").lookAtZombies);
		Play.Level(20);
		string output = Wood(2, 4, 6, 8, 10);
		Assert.Contains("sound buildRaft", output);
		Assert.Contains("Raft_Pole ObjectiveIndicator on", Play.Then("wait 0.1"));
		Play.Level(2);
		Assert.DoesNotContain("Trees Taken Down", Wood(2, 4, 6, 8, 10));
		Assert.Equal(0, Engine.Errors);
	}

	[Theory]
	[InlineData(2, "Cave_Marker_1 shown")]
	[InlineData(5, "Wolf_To_Tame shown")]
	[InlineData(6, "Survivor shown")]
	[InlineData(7, "Night_Marker_0 shown")]
	[InlineData(10, "Tree_Objective shown")]
	[InlineData(22, "Healing_Herbs shown")]
	[InlineData(23, "Buffalo(Clone) appears")]
	[InlineData(24, "Zombies_3 shown")]
	[InlineData(34, "Wilson_Grave ObjectiveIndicator on")]
	public void FoodAndWaterBringTheLevelsNextStepOnlyAtThreeEach(int level, string nextStep)
	{
		// Two cans and three food bring nothing; the step shows only once the cans also reach 3.
		Play.Level(level);
		Assert.DoesNotContain(nextStep, Play.Then("tap Resource_Manager UpdateCans_Used 2", "tap Resource_Manager UpdateFood_Used 3"));
		string output = Play.Then("tap Resource_Manager UpdateCans_Used 3", "wait 0.1");
		Assert.Contains(nextStep, output);
		Assert.Contains("Objective_1 ticked", output);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void Level7WithFoodCompletedLastStillBringsTheNextStep()
	{
		Play.Level(7);
		// Here food is finished last, and hungerInterval must end at 0.
		string output = FoodAndWater() + Play.Then("wait 0.1");
		Assert.Contains("Night_Marker_0 shown", output);
		Assert.Contains("Objective_1 ticked", output);
		Assert.Equal(0f, Play.Get<FPSPlayer>("FPS Player").hungerInterval);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void ReachingTheCaveBringsNightAndTheLevelCompleteDialog()
	{
		Play.Level(2);
		FoodAndWater();
		// Reaching the cave lights the fire and shows the sunset within 1 s, but the complete
		// dialog waits until about 2.1 s, when the light is at 0.
		string output = Play.Then("walk \"FPS Player\" Cave_Marker_1", "wait 1");
		Assert.Contains("Cave_Fire shown\nFirePlace_Smoke hidden", output);
		Assert.Contains("Sunset_Camera shown", output);
		Assert.DoesNotContain("level_complete shown", output);
		output = Play.Then("wait 1.1");
		Assert.Contains("Level_Complete_Stuff shown\nFPS Main hidden", output);
		Assert.Contains("level_complete shown", output);
		Assert.Equal(0f, Play.Get<Light>("Directional_Light").intensity);

		Play.Level(9);
		// On the wolf level the player alone at the cave brings no sunset; Wilson's arrival brings
		// the wolf to the fire and completes the level.
		Play.Then("tap Gameplay_Script return_back_cave 8", "walk \"FPS Player\" Cave_Marker_8", "wait 1");
		Assert.False(Host.Find("Sunset_Camera").activeSelf);
		Assert.Contains("Wolf_At_Fire shown", Play.Then("walk Wilson Cave_Marker_8", "wait 2.2"));
		Assert.True(Host.Find("level_complete").activeSelf);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TheLastLevelFadesToTheEndingAndAnAmbushCompletesAtOnce()
	{
		Play.Level(36);
		// Level 36 fades to the Ending scene in place of a complete dialog, and level 25's ambush
		// completes at once.
		string output = Play.Then("tap Gameplay_Script return_back_cave 35", "walk \"FPS Player\" Cave_Marker_35", "wait 2.2");
		Assert.Contains("Fade_Effect shown", output);
		Assert.Contains("scene Ending (empty: no scripts)", output);
		Assert.DoesNotContain("level_complete shown", output);
		Play.Level(25);
		Assert.Contains("level_complete shown", Play.Then("tap Cave_Marker_24 levelComplete_Ambush"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void ReturnMarkerBringsNightTorchesAndOnLevel11Zombies()
	{
		Play.Level(11);
		FoodAndWater();
		Wood(2, 4, 6, 8, 10);
		// The night marker must hide the arrow, show the torches, move FPS Main to (100, 0, 110),
		// turn off the sun and tick objective 3; the zombies come 15 s later.
		string output = Play.Then("wait 2.5", "walk \"FPS Player\" Night_Marker_1", "wait 2.5");
		Assert.Contains("Objective_Arrow hidden", output);
		Assert.Contains("Torches shown\nFPS Main at (100.0, 0.0, 110.0)", output);
		Assert.Contains("sound Night_Sound", output);
		Assert.Contains("Directional_Light hidden", output);
		Assert.Contains("Objective_3 ticked", output);
		Assert.Contains("sound iNeedToPrepare", output);
		Assert.False(Host.Find("Zombies_0").activeSelf);
		Assert.Contains("Zombies_0 shown", Play.Then("wait 15"));
		output = LightAll();
		Assert.DoesNotContain("Torches To Light", output);
		// The last flame lights before objective 4 ticks, and level 11 never prints the torch
		// counter.
		Play.Ordered(output, "Torch_Flame_4 shown", "Torch_Fire_Light Animator on", "Objective_4 ticked");
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TheSunRisesAfterTheLevelsDelayThenSetsPastTheLimitAndStartsByItselfInSurvival()
	{
		Play.Level(2);
		var sun = Host.Find("Directional_Light");
		// Level 2's timer delay is 5 s, so at 20 s the sun has climbed over 20 degrees with more
		// light; 50 s later it is past 90 degrees, and its light then falls.
		float angle = sun.transform.eulerAngles.x, light = sun.GetComponent<Light>().intensity;
		Play.Then("wait 20");
		Assert.True(sun.transform.eulerAngles.x > angle + 20f);
		Assert.True(sun.GetComponent<Light>().intensity > light);
		Play.Then("wait 50");
		Assert.True(sun.transform.eulerAngles.x > 90f);
		float peak = sun.GetComponent<Light>().intensity;
		Play.Then("wait 5");
		Assert.True(sun.GetComponent<Light>().intensity < peak);

		// Level 8 starts with the timer off, while survival starts it with limitTill_now set.
		Play.Level(8);
		Assert.False(Play.Get<LevelTimer_System>("Level_Timer").enabled);
		Play.Clean("pref help_done 1", "load Zombie_Survival", "wait 2");
		Assert.True(Play.Get<LevelTimer_System>("Level_Timer").limitTill_now);
		// past the limit angle it holds for the delay, then the light falls and stops at night
		Play.Then("wait 115");
		Assert.True(Play.Get<LevelTimer_System>("Level_Timer").toggle_sunlight);
		Assert.False(Play.Get<LevelTimer_System>("Level_Timer").limitTill_now);
	}

	static string LightAll()
	{
		string output = "";
		// Names with spaces are quoted, as "FPS Player" is; each torch is reached and given 0.1 s
		// before its button is tapped.
		foreach (string torch in new[] { "Torch", "\"Torch (1)\"", "\"Torch (2)\"", "\"Torch (3)\"" })
			output += Play.Then("walk \"FPS Player\" " + torch, "wait 0.1", "tap Torches button_interaction");
		return output + Play.Then("wait 0.1");
	}

	[Fact]
	public void TorchesLightOneByOneAndTheFourthBringsTheLevelsNextStep()
	{
		// Level 13 starts at 0 / 4 with the button hidden; the first torch shows and hides the
		// button, counts 1 / 4 and lights flame 1 at 2.0, and the fourth hides the counter and
		// shows the barricade.
		string output = Play.Level(13);
		Assert.Contains("Torch_Counter_Text text \"Torches To Light = 0 / 4\"", output);
		Assert.False(Host.Find("Torch_Button").activeSelf);
		output = LightAll();
		Assert.Contains("Torch_Button shown\nTorch_Button hidden\nTorch_Counter_Text text \"Torches To Light = 1 / 4\"\nTorch_Flame_1 shown\nTorch_Fire_Light light 2.0", output);
		Assert.Contains("Torches To Light = 4 / 4", output);
		Assert.Contains("Torch_Fire_Light Animator on\nTorch_Counter hidden\nBarricade shown", output);
		Assert.True(Play.Get<Toggle>("Objective_1").isOn);

		// After nightfall on level 7, four lit torches bring the next cave marker and a voice.
		Play.Level(7);
		FoodAndWater();
		Play.Then("wait 2.5", "walk \"FPS Player\" Night_Marker_0", "wait 2.5");
		output = LightAll();
		Assert.Contains("Cave_Marker_6 shown", output);
		Assert.Contains("sound donotTrust", output);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void BarricadeTakesThreePlanksThenZombiesBreakThemAndHuntThePlayer()
	{
		Play.Level(19);
		LightAll();
		Assert.Contains("Barricade_Button shown", Play.Then("walk \"FPS Player\" Barricade", "wait 0.1"));
		// The second tap, 0.5 s after the first, adds no plank, so only Plank_1 is up and no
		// zombie is detected yet.
		string output = Play.Then("tap Barricade interaction_withPanels", "wait 0.5", "tap Barricade interaction_withPanels", "wait 1.6");
		Assert.Contains("sound barricadeIsntLast\nPlank_Animating_1 shown\nPlank_Animating_1 hidden\nPlank_1 shown", output);
		Assert.DoesNotContain("Plank_2", output);
		Assert.DoesNotContain("Barricade_Zombie_Detection shown", output);
		// Two taps 2.1 s apart add planks 2 and 3; the last hides the button, shows the detection
		// area and sets the zombie to hunt both the barricade and the player.
		output = Play.Then("tap Barricade interaction_withPanels", "wait 2.1", "tap Barricade interaction_withPanels", "wait 2.1");
		Assert.Contains("Plank_3 shown\nBarricade_Button hidden\nBarricade_Zombie_Detection shown", output);
		Assert.Contains("Barricade hidden", output);
		AI zombie = Play.Get<AI>("Zombies_2_1");
		Assert.True(zombie.huntBaracade && zombie.huntPlayer);

		// About 10 s at the barricade breaks Plank_1 and drops broken wood at (0, 1, -8); 20 s
		// later all planks are broken, the area is gone and the zombie hunts only the player.
		output = Play.Then("wait 20", "walk Zombies_2_1 Barricade_Zombie_Detection", "wait 10.1");
		Assert.Contains("Plank_1 hidden\nBroken_Wood(Clone) appears at (0.0, 1.0, -8.0)", output);
		Assert.DoesNotContain("Plank_2 hidden", output);
		output = Play.Then("wait 20");
		Assert.Contains("Plank_3 hidden", output);
		Assert.Contains("Barricade_Zombie_Detection hidden", output);
		Assert.False(zombie.huntBaracade);
		Assert.True(zombie.huntPlayer);
		Assert.Equal(0, Engine.Errors);
	}
}
