/*
 * Builds three story set pieces for the gameplay scene: level 3's gun rail and its chain of hint
 * areas, level 20's raft, and the two buffalos that the wolf hunts on levels 9 and 30. Levels
 * calls these methods before Fill runs. WolfHunt reads shared["fpsCamera"] and the wolf objective
 * arrays, so it depends on Gameplay having created them and on Fill not yet having cleared shared.
 * Story objects are placed with At in world coordinates.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

// The story's places in the gameplay scene: level 3's guns on their rail, level 20's raft, the wolf's hunt.
public static partial class Scenes
{
	// The camera that slides along the guns of the wreckage; each gun's tag says which it is.
	static void WeaponRail(Gameplay_Script_Handler gsh, Transform level)
	{
		// The rail camera starts hidden at (-100, 0, 0), level with the guns below.
		var mover = Make("Weapons_Camera", null, false).At(-100f, 0f, 0f).AddComponent<WeaponsCamera_LookAtMover>();
		mover.smoothOut_Value = 4f;
		mover.gameObject.AddComponent<SphereCollider>();
		Make("Gun_Detector", mover.transform).AddComponent<GunTriggerDetector>();
		mover.pickUp_button = Add<Button>("Pick_Up_Button", null, false).gameObject;
		mover.left_button = Make("Rail_Left_Button", null, false);
		mover.rightButton = Make("Rail_Right_Button", null, false);
		mover.control_buttons = Make("Rail_Controls", null, false);
		mover.pickUpRadio = Make("Radio_Pick_Up", level, false).At(-100f, 0f, 25f);
		// The two helpers are made at the origin, with no parent.
		mover.camera_transformHelpers = new[] { Make("Rail_Camera_Helper_1"), Make("Rail_Camera_Helper_2") };
		// Each gun's name and tag both come from its tag argument, and the guns sit along x at z =
		// 0.
		GameObject Gun(string tag, float x)
		{
			GameObject gun = Make("Pick_" + tag, null, false, tag).At(x, 0f, 0f);
			gun.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
			return gun;
		}
		mover.m1911 = Gun("M1911", -110f);
		mover.sniper = Gun("Sniper", -105f);
		mover.smg = Gun("SMG", -95f);
		mover.m4 = Gun("M4", -90f);
		mover.shortGun = Gun("Shortgun", -85f);
		// The list holds the five guns and, as its sixth entry, the rail camera itself.
		gsh.weaponsPickable = new[] { mover.m1911, mover.sniper, mover.smg, mover.m4, mover.shortGun, mover.gameObject };

		// the axe's pick-up hint, then the hint areas towards the guns, the last one "Final"
		GameObject axe = Make("Axe_Pick_Up", level).At(-100f, 0f, 40f);
		var pickUp = Make("Axe_Hint", axe.transform).AddComponent<NewPick_Up_Handler>();
		pickUp.gameObject.AddComponent<MeshRenderer>();
		pickUp.gameObject.AddComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		pickUp.pickUp_Button = Make("Axe_Pick_Up_Button", null, false);
		// Hint_Area_Final stands at z = 10, while its child Final starts inactive at the parent's
		// position.
		GameObject final = Make("Final", Make("Hint_Area_Final", level).At(-100f, 0f, 10f).transform, false);
		final.AddComponent<MeshRenderer>();
		final.AddComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		var finalHint = final.AddComponent<Spawn_Next_HintArea>();
		finalHint.lookAt_Objective = mover.sniper;
		// Hint_Area_1 sits at z = 20, between the axe at 40 and Final at 10.
		var hint = Make("Hint_Area_1", level).At(-100f, 0f, 20f).AddComponent<Spawn_Next_HintArea>();
		hint.gameObject.AddComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		hint.nextObjective = final;
		hint.lookAt_Objective = final;
		pickUp.nextHintArea = hint.gameObject;
	}

	// The raft's place: its hint of 94 parts, and the raft that replaces them part by part.
	static void Raft(Transform level)
	{
		var raft = Make("Raft_Place", level).At(-60f, 0f, -60f).AddComponent<Raft_HintDetection>();
		raft.pole = Make("Raft_Pole", raft.transform);
		raft.pole.AddComponent<ObjectiveIndicator>().enabled = false;
		raft.raftHint = Make("Raft_Hint", raft.transform);
		raft.raftBuilding = Make("Raft_Building", raft.transform);
		// Part i is made under both parents in the same step, so Raft_Hint_Part_5 and Raft_Part_5
		// are each child 4 of their parent.
		for (int i = 1; i <= 94; i++)
		{
			Make("Raft_Hint_Part_" + i, raft.raftHint.transform);
			Make("Raft_Part_" + i, raft.raftBuilding.transform, false);
		}
		raft.interactionButtons = Make("Raft_Button", null, false);
		raft.cutSceneRaft_Creation = Make("Raft_Cut_Scene", null, false);
	}

	// Levels 9 and 30: two buffalos that run their waypoints, the wolf hunts them, their meat.
	static void WolfHunt(Gameplay_Script_Handler gsh, Level_Mech_Handler_Script lmhs)
	{
		// The herd starts hidden and is stored as the level handler's wolf buffalos.
		GameObject herd = lmhs.buffalo_wolf = Make("Wolf_Buffalos", null, false);
		GameObject waypoints = Make("Wolf_Buffalo_Waypoints").At(200f, 0f, 0f);
		// The three waypoints become children in the order of this list.
		foreach (Vector3 p in new[] { new Vector3(200f, 0f, 0f), new Vector3(230f, 0f, 0f), new Vector3(230f, 0f, 30f) })
			Make("Wolf_Buffalo_Waypoint", waypoints.transform).transform.position = p;
		// A single meat prefab tagged "Wolf Meat" is shared by both buffalos.
		GameObject meat = Prefab(Make("Wolf_Meat", null, true, "Wolf Meat"));
		meat.AddComponent<MeatCollected_Status>();
		meat.AddComponent<SphereCollider>().radius = 1f;
		for (int i = 1; i <= 2; i++)
		{
			// Buffalo 1 stands at z = -20 and buffalo 2 at z = -40.
			var buffalo = Make("Wolf_Buffalo_" + i, herd.transform).At(200f, 0f, -20f * i).AddComponent<Buffalo_Wolf_Attack>();
			buffalo.gameObject.AddComponent<NavMeshAgent>();
			buffalo.gameObject.AddComponent<Animation>();
			buffalo.gameObject.AddComponent<SphereCollider>().radius = 2f;
			buffalo.gameObject.AddComponent<BoxCollider>();
			var bar = Make("Wolf_Buffalo_" + i + "_Health", buffalo.transform).AddComponent<SimpleLookAt_Target>();
			// This reads shared, so it must run before Fill clears it.
			bar.target = shared["fpsCamera"].transform;
			bar.wolf = lmhs.wolf.transform;
			buffalo.health_live_bar = bar.gameObject;
			buffalo.waypointLength = waypoints;
			buffalo.meatSpawn = meat;
		}
		// GetChild(0) is Wolf_Buffalo_1, which becomes the first objective on both level 9 and
		// level 30.
		gsh.objL.level9_Objectives[0] = gsh.objL.level30_Objectives[0] = herd.transform.GetChild(0);
	}
}
