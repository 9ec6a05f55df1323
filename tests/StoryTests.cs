/*
 * Walks the player, Wilson and story objects through the campaign's scripted moments and checks
 * the printed order with Play.Ordered, plus positions, headings and fields. Yaw gives the heading
 * that tests compare with eulerAngles.y. FoodAndWater here also waits 2.5 s so the next step is in
 * place before any walking.
 */
using UnityEngine;
using Xunit;

// The wolf tamed, the survivor, the zombie gone, the story's places, the wolf's hunt, the guns.
public class StoryTests
{
	// The heading, in degrees, that looks from one object towards another.
	static double Yaw(Transform from, Transform to)
	{
		// The heading is measured from +z towards +x: a target at (1, 0, 0) gives atan2(1, 0) =
		// 90°, one at (-1, 0, 0) gives -90 + 360 = 270°, and the modulo keeps the result from 0 up
		// to 360.
		Vector3 d = to.position - from.position;
		return (System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI + 360) % 360;
	}

	static string FoodAndWater() => Play.Then("tap Resource_Manager UpdateCans_Used 3", "tap Resource_Manager UpdateFood_Used 3", "wait 2.5");

	[Fact]
	public void TamingTheWolfPlaysItsCutSceneThenPlacesTheHelper()
	{
		Play.Level(5);
		FoodAndWater();
		Assert.Contains("interactionButton shown", Play.Then("walk \"FPS Player\" Wolf_To_Tame", "wait 0.1"));
		// At 9.9 s the cut scene is still running and the helper is hidden; by 10.1 s the helper
		// stands at (31, 0, 31), the cave marker shows and objective 2 ticks.
		string output = Play.Then("tap Wolf_To_Tame interaction_Button_Mechs", "wait 9.9");
		Play.Ordered(output, "sound Wolf_Sound", "Wolf_To_Tame animation Howling", "interactionButton hidden", "cut_Scene_Camera shown");
		Assert.DoesNotContain("Wolf_Helper shown", output);
		output = Play.Then("wait 0.2");
		Play.Ordered(output, "Wolf_Helper shown", "Wolf_Helper at (31.0, 0.0, 31.0)", "cut_Scene_Camera hidden", "Cave_Marker_4 shown");
		Play.Ordered(output, "Help_Text text \"Wilson follows you now\"", "Objective_2 ticked");
		Assert.Contains("Wolf_To_Tame hidden", output);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TheSurvivorScreamsStopsGoesCrazyAndDies()
	{
		Play.Level(6);
		FoodAndWater();
		string output = Play.Then("walk \"FPS Player\" Survivor", "wait 0.1");
		Assert.Contains("interactButton shown", output);
		Assert.Contains("sound getAwayFromHim", output);
		// The survivor must go crazy but not die within 2.9 s, and must die by 3.1 s, after which
		// the next marker and voice follow.
		output = Play.Then("tap Survivor interactwithZombie_Button_Mechs", "wait 2.9");
		Play.Ordered(output, "sound zombieScream", "interactButton hidden", "Survivor path stopped", "Objective_Arrow hidden", "Survivor animation crazy");
		Assert.DoesNotContain("die", output);
		output = Play.Then("wait 0.2");
		Play.Ordered(output, "Survivor animation die", "gp_1 shown");
		Assert.Contains("Objective_2 ticked", output);
		Play.Ordered(output, "sound zombieDied", "Cave_Marker_5 shown", "sound thatDoesNotSeem");
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void WhereThePersonWasABuffaloAppearsAndTheWeaponChangeStarts()
	{
		Play.Level(7);
		Play.Then("wait 2");
		// first keeps the first visit's output so the buffalo can be counted over both visits.
		string output = Play.Then("walk \"FPS Player\" Person_Gone_Spot", "wait 2.9"), first = output;
		Play.Ordered(output, "Objective_Arrow hidden", "Buffalo(Clone) appears at (-40.0, 0.0, 40.0)");
		Assert.DoesNotContain("Change_Weapon Animator on", output);
		Transform camera = Host.Find("FPS Camera").transform;
		// Precision 0 rounds both headings to whole degrees, so the camera must face the buffalo.
		Assert.Equal(Yaw(camera, Host.Find("Buffalo(Clone)").transform), camera.eulerAngles.y, 0);
		output = Play.Then("wait 0.2", "walk \"FPS Player\" Start_Point_7", "walk \"FPS Player\" Person_Gone_Spot", "wait 4");
		Play.Ordered(output, "Change_Weapon Animator on", "Objective_1 ticked");
		// A Split length of 2 means one appearance: returning to the spot brings the weapon change
		// but no second buffalo.
		Assert.Equal(2, (first + output).Split("Buffalo(Clone) appears").Length);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void StoryPlacesHerbsRaftBurialAndGoodbye()
	{
		Play.Level(22);
		FoodAndWater();
		string output = Play.Then("walk \"FPS Player\" Healing_Herbs", "wait 0.1", "tap Healing_Herbs interactionButton_Herbs", "wait 3.1");
		Play.Ordered(output, "interactionButtons shown", "interactionButtons hidden");
		Assert.Contains("Objective_2 ticked", output);
		Assert.Contains("Cave_Marker_21 shown", output);

		Play.Level(20);
		ResourcesNightTests.Wood(2, 4, 6, 8, 10);
		// The raft builds part by part: only part 1 by 0.15 s, then part 94 and the next cave
		// marker within 9.5 s more.
		output = Play.Then("wait 2.5", "walk \"FPS Player\" Raft_Pole", "wait 0.1", "tap Raft_Place InteractionWithRaft", "wait 0.15");
		Assert.Contains("Raft_Button shown", output);
		Play.Ordered(output, "Raft_Cut_Scene shown", "Raft_Hint_Part_1 hidden", "Raft_Part_1 shown");
		Assert.DoesNotContain("Raft_Part_2 shown", output);
		output = Play.Then("wait 9.5");
		Assert.Contains("Raft_Part_94 shown", output);
		Play.Ordered(output, "Raft_Hint hidden", "Raft_Cut_Scene hidden");
		Assert.Contains("Cave_Marker_19 shown", output);

		Play.Level(32);
		output = Play.Then("walk \"FPS Player\" Burial_Spot", "wait 8.1");
		Play.Ordered(output, "Burial_Spot ObjectiveIndicator off", "Objective_Arrow hidden", "reverseRescueAnimation_GB shown", "Burial_Spot mesh off", "fadeInEffect shown");
		Play.Ordered(output, "buiredWOlf shown", "Cave_Marker_31 shown");

		Play.Level(34);
		FoodAndWater();
		// The grave fades in, out and in again within 21.1 s, and its animator is left running
		// backwards at speed -1.
		output = Play.Then("walk \"FPS Player\" Wilson_Grave", "wait 0.1", "tap Wilson_Grave interact_Button", "wait 21.1");
		Assert.Contains("sound speech", output);
		Play.Ordered(output, "Fade_Effect_Grave shown", "Fade_Effect_Grave hidden", "Fade_Effect_Grave shown", "leveCompleteStuff shown");
		Play.Ordered(output, "sound goBackHome", "Objective_2 ticked");
		Assert.Equal(-1f, Play.Get<Animator>("Fade_Effect_Grave").speed);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void SmallStoryTriggersWreckagePatrolAndTheFollowingWolf()
	{
		Play.Level(3);
		// The wreckage ticks objective 1 once; walking away and back ticks nothing more, and the
		// distance reads "0 M".
		Assert.Contains("Objective_1 ticked", Play.Then("walk \"FPS Player\" Plane_Wreckage", "wait 0.1"));
		Assert.DoesNotContain("Objective_2 ticked", Play.Then("walk \"FPS Player\" Start_Point_3", "wait 0.1", "walk \"FPS Player\" Plane_Wreckage", "wait 0.1"));
		Assert.Equal("0 M", Play.Get<TextMesh>("Wreckage_Distance").text);

		Play.Level(31);
		AI zombie = Play.Get<AI>("Patrol_Zombie_1");
		// Entering the patrol area does not start the hunt, but walking away from it does, with
		// range 30, and the looking flag clears within 3 s.
		Play.Then("walk \"FPS Player\" Zombie_Patrol_Area", "wait 0.1");
		Assert.False(zombie.huntPlayer);
		Play.Then("walk \"FPS Player\" Start_Point_31", "wait 0.1");
		Assert.True(zombie.huntPlayer);
		Assert.Equal(30f, zombie.attackRange);
		Assert.True(Play.Get<PlayerCollided_DetectedZombie>("Zombie_Patrol_Area").startLookingAt);
		Play.Then("wait 3");
		Assert.False(Play.Get<PlayerCollided_DetectedZombie>("Zombie_Patrol_Area").startLookingAt);

		Play.Level(6);
		var wolf = Host.Find("Wolf_Helper").transform;
		var player = Host.Find("FPS Player").transform;
		// After 20 s the wolf helper must be within 2 units of the player and report that it is in
		// position.
		Play.Then("wait 20");
		Assert.True(Vector3.Distance(wolf.position, player.position) < 2f);
		Assert.True(Play.Get<Keep_Following_Player_Now>("Wolf_Helper").in_position);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TheWolfKillsTheBuffaloWithThreeHitsThenTakesItsMeatBack()
	{
		Play.Level(9);
		var buffalo = Play.Get<Buffalo_Wolf_Attack>("Wolf_Buffalo_1");
		// The arrow first points at the buffalo, which walks and then idles while its health bar
		// turns to face Wilson.
		Assert.Equal(buffalo.transform, Play.Get<WolfObjective_LookAt>("Wolf_Objective_Arrow").target);
		Assert.Contains("Wolf_Buffalo_1 animation walk2", Play.Then("wait 2.5"));
		Assert.Contains("Wolf_Buffalo_1 animation idle2", Play.Then("wait 2.1"));
		Transform bar = buffalo.health_live_bar.transform;
		Assert.Equal(Yaw(bar, Host.Find("Wilson").transform), bar.eulerAngles.y, 0);
		// Without the attack button held, touching the buffalo does no damage.
		Assert.DoesNotContain("die", Play.Then("walk Wilson Wolf_Buffalo_1", "wait 0.1"));
		// With attack held, two touches 0.1 s apart leave the bar at 0.34 of its length, checked
		// to 3 decimals.
		Play.Then("tap Wilson attackButton_Down", "walk Wilson Wolf_Buffalo_1", "wait 0.1", "walk Wilson Wolf_Buffalo_1", "wait 0.1");
		Assert.Equal(1f - 0.66f, buffalo.health_live_bar.transform.localScale.z, 3);
		Play.Then("wait 2", "walk Wilson Wolf_Buffalo_1", "wait 2.1");
		Assert.False(buffalo.gotKilled);
		// The kill comes only on a later touch and ticks objective 1; 4.1 s later the bar hides
		// and meat appears, and the arrow then targets the meat.
		string output = Play.Then("walk Wilson Wolf_Buffalo_1", "wait 0.1");
		Play.Ordered(output, "Wolf_Buffalo_1 animation die", "Objective_1 ticked");
		output = Play.Then("wait 4.1");
		Play.Ordered(output, "Wolf_Buffalo_1_Health hidden", "Wolf_Meat(Clone) appears");
		Transform meat = GameObject.FindGameObjectWithTag("Wolf Meat").transform;
		Assert.Equal(meat, Play.Get<WolfObjective_LookAt>("Wolf_Objective_Arrow").target);
		Host.Run("wait 0.1");
		Assert.Equal(Yaw(Host.Find("Wolf_Objective_Arrow").transform, meat), Host.Find("Wolf_Objective_Arrow").transform.eulerAngles.y, 1);
		output = Play.Then("walk Wilson Wolf_Meat(Clone)", "wait 0.1");
		Play.Ordered(output, "Cave_Marker_8 shown", "Objective_2 ticked");
		Assert.Contains("Wolf_Meat(Clone) destroyed", output);

		Play.Level(30);
		Play.Then("tap Wilson attackButton_Down");
		// On level 30, three touches 2.1 s apart kill one buffalo; after attackButton_Up a touch
		// no longer marks a buffalo as attacked.
		for (int hit = 0; hit < 3; hit++)
			Play.Then("walk Wilson Wolf_Buffalo_2", "wait 2.1");
		Assert.Equal(1, Play.Get<Gameplay_Script_Handler>("Gameplay_Script").totalBuffalo_killed);
		Play.Then("tap Wilson attackButton_Up", "walk Wilson Wolf_Buffalo_1", "wait 2.1");
		Assert.False(Play.Get<Buffalo_Wolf_Attack>("Wolf_Buffalo_1").gotAttacked);

		// a buffalo with its bar nearly empty dies at the first hit, during its walk and idle pause, and stays dead
		Play.Level(9);
		// A z scale of 0.05 set by hand makes the first hit fatal.
		Play.Get<Buffalo_Wolf_Attack>("Wolf_Buffalo_1").health_live_bar.transform.localScale = new Vector3(1f, 1f, 0.05f);
		Play.Then("wait 2.5", "tap Wilson attackButton_Down");
		Assert.Contains("Wolf_Buffalo_1 animation die", Play.Then("walk Wilson Wolf_Buffalo_1", "wait 0.1"));
		Assert.DoesNotContain("Wolf_Buffalo_1 animation", Play.Then("wait 4"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void PickingTwoGunsSavesThemAndBringsTheRadio()
	{
		Play.Level(3);
		string output = Play.Then("walk \"FPS Player\" Axe_Hint", "wait 0.1");
		Play.Ordered(output, "Axe_Hint mesh off", "Axe_Pick_Up_Button shown");
		// The axe is destroyed within 2.1 s of pickup, and the hint area then shows Final; being
		// in Final turns the camera kick off until Final hides 2 s later.
		Assert.Contains("Axe_Pick_Up destroyed", Play.Then("tap Axe_Hint objectDestroyed_RefreshEveryThing", "wait 2.1"));
		Assert.Contains("Final shown\nHint_Area_1 hidden", Play.Then("walk \"FPS Player\" Hint_Area_1", "wait 0.1"));
		Play.Then("walk \"FPS Player\" Final", "wait 0.1");
		Assert.False(Play.Get<CameraKick>("Main Camera").enabled);
		Assert.Contains("Final hidden", Play.Then("wait 2"));
		Assert.True(Play.Get<CameraKick>("Main Camera").enabled);

		// One move left on the rail and a pick save Primary_Weapon 7 with no secondary; a second
		// pick saves Secondary_Weapon 2, hides the rail, brings the radio and ends the weapons
		// camera.
		output = Play.Then("tap Gameplay_Script showPick_Weapons", "wait 0.1", "tap Weapons_Camera leftButton_Function", "wait 1.5");
		Play.Ordered(output, "Weapons_Camera shown", "Rail_Controls shown");
		Play.Ordered(output, "Rail_Left_Button shown", "Rail_Right_Button shown", "Pick_Up_Button shown");
		Play.Then("tap Weapons_Camera pickUpButton_Event", "wait 3");
		Assert.Equal(7, PlayerPrefs.GetInt("Primary_Weapon"));
		Assert.Equal(0, PlayerPrefs.GetInt("Secondary_Weapon"));
		output = Play.Then("tap Weapons_Camera pickUpButton_Event", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("Secondary_Weapon"));
		Play.Ordered(output, "Rail_Controls hidden", "Radio_Pick_Up shown", "Pick_SMG destroyed");
		Play.Ordered(output, "Weapons_Camera destroyed", "Objective_2 ticked");
		Assert.Equal(0, Engine.Errors);
	}
}
