using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The levels' own places in the gameplay scene: the return-to-cave markers, torches, the barricade, and the
// story's places, each where its scripts look for it.
public static partial class Scenes
{
	static Transform Content(Gameplay_Script_Handler gsh, int level) => gsh.totalLevels[level].transform;

	static void Levels(Gameplay_Script_Handler gsh, Level_Mech_Handler_Script lmhs, Resource_Management_System rms)
	{
		GameObject player = shared["fps_Player"], camera = shared["fpsCamera"];

		// the torches by the cave: shown at night by the return markers (levels 7, 11, 26, 33), and the
		// level's own on levels 13, 19, 28 and 36; the barricade after them
		var barricade = Barricade(lmhs.zombiesParent_level[2]);
		var torches = TorchSet(null, false, gsh.levelCompleteTrigger[6], barricade);
		foreach (int level in new[] { 13, 19, 28, 36 })
			TorchSet(Content(gsh, level), true, gsh.levelCompleteTrigger[level - 1], barricade);
		gsh.levelRTC = Enumerable.Range(0, 4).Select(i =>
		{
			var marker = Marker<Return_Cave_Now_GP_Left>("Night_Marker_" + i, cave);
			marker.torches = torches.gameObject;
			marker.torchInteractablity = new[] { torches.gameObject }.Concat(Enumerable.Range(0, 4).Select(t => torches.transform.GetChild(t).gameObject)).ToArray();
			marker.otherCamera = shared["otherCamera"];
			return marker.gameObject;
		}).ToArray();

		// Wilson's helper that follows the player, and the places of his objectives
		GameObject helper = shared["wolfHelper"] = Make("Wolf_Helper", null, false).At(95f, 0f, 0f);
		helper.AddComponent<AI>();
		helper.AddComponent<SphereCollider>().radius = 1f;
		var follow = helper.AddComponent<Keep_Following_Player_Now>();
		follow.location_to_follow = Make("Wolf_Follow_Point", shared["fpsPlayerMainObject"].transform).transform;
		follow.Player_Position = player.transform;

		// level 3: the wreckage, the pick-up hints and the guns on their rail
		GameObject wreckage = Make("Plane_Wreckage", Content(gsh, 3)).At(-100f, 0f, 30f);
		wreckage.AddComponent<BoxCollider>().size = new Vector3(10f, 4f, 10f);
		wreckage.AddComponent<Change_Objective_Level2>();
		var sign = Add<TextMesh>("Wreckage_Distance", wreckage.transform);
		sign.gameObject.AddComponent<Total_Distance_Player_Weapon>().text_mesh = sign;
		WeaponRail(gsh, Content(gsh, 3));

		// level 5: the wolf to tame; level 6: the survivor; level 7: where the person was
		var tame = Make("Wolf_To_Tame", null, false).At(30f, 0f, 30f).AddComponent<InteractWith_Wolf>();
		tame.gameObject.AddComponent<Animation>();
		tame.spawnPlayerArea = Make("Tame_Player_Area").At(28f, 0f, 28f);
		tame.wolfHelper_Spawn = Make("Wolf_Helper_Spawn").At(31f, 0f, 31f);
		tame.textToDisplay = "Wilson follows you now";
		rms.wolf = tame.gameObject;
		var survivor = Make("Survivor", null, false).At(30f, 0f, -30f).AddComponent<InteractWith_Zombie>();
		Make("Survivor_Head", survivor.transform);
		survivor.gameObject.AddComponent<SWS.splineMove>();
		survivor.gameObject.AddComponent<DistanceBTW_Player>();
		var clips = survivor.gameObject.AddComponent<Animation>();
		clips.AddClip(new AnimationClip { length = 3f }, "crazy");
		clips.AddClip(new AnimationClip { length = 2f }, "die");
		rms.zombieInteract = survivor.gameObject;
		var gone = Make("Person_Gone_Spot", null, false).At(-30f, 0f, 30f).AddComponent<InteractWith_ZombieGone>();
		gone.buffaloToSpawn = lmhs.buffalo;
		gone.spawnArea = Make("Buffalo_Spawn_Area").At(-40f, 0f, 40f);
		gone.wp5 = lmhs.wayPointGroup[0];
		gone.changeWeapon = gsh.change_weapon;
		gsh.zombieHidden = gone.gameObject;

		// level 12's zombies, level 20's raft, level 22's herbs, level 32's burial ground, level 34's grave
		rms.zombies_12 = Zombies("Zombies_Level12", 2);
		Raft(Content(gsh, 20));
		gsh.healingHerb = Make("Healing_Herbs", null, false).At(50f, 0f, -50f);
		gsh.healingHerb.AddComponent<HealingHerbs_Notifier>();
		GameObject burial = Make("Burial_Spot", Content(gsh, 32)).At(60f, 0f, 60f);
		burial.AddComponent<BurialGround_Stuff>();
		burial.AddComponent<ObjectiveIndicator>();
		burial.AddComponent<MeshRenderer>();
		burial.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);
		lmhs.wolfBurialGround = Make("Wolf_Burial_Ground", null, false).At(70f, 0f, 70f);
		rms.wilsonGrave = Make("Wilson_Grave", lmhs.wolfBurialGround.transform);
		rms.wilsonGrave.AddComponent<WilsonGoodBye_SpeechStuff>().enabled = false;
		rms.wilsonGrave.AddComponent<ObjectiveIndicator>().enabled = false;
		shared["fadeEffect"] = Add<Animator>("Fade_Effect_Grave", null, false).gameObject;

		// level 31: the zombie that notices the player leaving its patrol
		var detected = Make("Zombie_Patrol_Area", Content(gsh, 31)).At(-80f, 0f, -80f).AddComponent<PlayerCollided_DetectedZombie>();
		detected.gameObject.AddComponent<BoxCollider>().size = new Vector3(10f, 4f, 10f);
		detected.zombie = Zombies("Patrol_Zombie", 1).transform.GetChild(0).gameObject;
		detected.zombie.transform.parent.parent = Content(gsh, 31);
		detected.zombie.transform.parent.gameObject.SetActive(true);

		WolfHunt(gsh, lmhs);
	}

	// Four torches "Torch" to "Torch (3)", each with its flame at GetChild(0), under their handler.
	static Torches_InteractedWithHandler TorchSet(Transform level, bool active, GameObject afterTorches, Animating_WoodenPanel barricade)
	{
		GameObject set = Make("Torches", level, active).At(0f, 0f, 0f);
		var handler = set.AddComponent<Torches_InteractedWithHandler>();
		Vector3[] places = { new Vector3(10f, 0f, 0f), new Vector3(10f, 0f, 10f), new Vector3(-10f, 0f, 10f), new Vector3(-10f, 0f, 0f) };
		var torches = Enumerable.Range(0, 4).Select(i => Make(i == 0 ? "Torch" : "Torch (" + i + ")", set.transform)).ToArray();
		var light = Add<Light>("Torch_Fire_Light", set.transform);
		light.intensity = 0f;
		light.gameObject.AddComponent<Animator>().enabled = false;
		if (!shared.ContainsKey("Torch_Button"))
			shared["Torch_Button"] = Make("Torch_Button", null, false);
		for (int i = 0; i < 4; i++)
		{
			torches[i].transform.position = places[i];
			Make("Torch_Flame_" + (i + 1), torches[i].transform, false);
			var sti = torches[i].AddComponent<Simple_Torch_Interaction>();
			sti.interactionButton = shared["Torch_Button"];
			sti.fireLight = light.gameObject;
		}
		Set(handler, "show_totalInteractedNumber", TorchCounter());
		Set(handler, "rtcFinalLevel_Complete", afterTorches);
		Set(handler, "animatedWooden_Panel", barricade.gameObject);
		handler.woodenPanels = new[] { barricade.gameObject };
		return handler;
	}

	// A private field that the inspector shows ([SerializeField]).
	static void Set(object script, string field, object value) =>
		script.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(script, value);

	static GameObject TorchCounter()
	{
		if (!shared.TryGetValue("Torch_Counter", out GameObject counter))
		{
			counter = shared["Torch_Counter"] = Make("Torch_Counter", null, false);
			Add<Text>("Torch_Counter_Text", counter.transform);
		}
		return counter;
	}

	// The planks that the player puts up one by one, and what the zombies break.
	static Animating_WoodenPanel Barricade(GameObject zombies)
	{
		var panel = Make("Barricade", null, false).At(0f, 0f, -8f).AddComponent<Animating_WoodenPanel>();
		panel.animatingPanel = Enumerable.Range(1, 3).Select(i => Make("Plank_Animating_" + i, null, false).At(0f, i, -8f)).ToArray();
		panel.staticPanels = Enumerable.Range(1, 3).Select(i => Make("Plank_" + i, null, false).At(0f, i, -8f)).ToArray();
		panel.interactingPanel_Buttons = Make("Barricade_Button", null, false);
		var destroyer = Make("Barricade_Zombie_Detection", null, false).At(0f, 0f, -8f).AddComponent<Baracade_Destroyer>();
		destroyer.gameObject.AddComponent<BoxCollider>().size = new Vector3(6f, 4f, 2f);
		destroyer.woodenPanel = panel.staticPanels;
		destroyer.zombies = zombies;
		destroyer.brokenWood = Prefab(Make("Broken_Wood"));
		panel.zombiePlankDetection = destroyer.gameObject;
		return panel;
	}
}
