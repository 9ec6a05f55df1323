/*
 * Builds the gameplay scene in either campaign or survival mode. It creates the player rig, the
 * wolf, the scene's handler scripts, the HUD, the level containers and the cave markers, and wires
 * them by direct field assignment and through the shared dictionary. Order matters: Levels runs
 * only after the level, marker, zombie and buffalo arrays exist, and Fill runs last so it sees
 * every script before it clears shared and hands the prefabs to the engine. SurvivalSpawner is
 * added only when campaign is false. Zombies and Marker build inactive groups that scripts show
 * later.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The gameplay scene: Level1 holds all 36 campaign levels; Zombie_Survival is the same with campaign_system off.
public static partial class Scenes
{
	/// <summary>
	/// Each cave marker, here and the night markers in Levels, is placed at this one point.
	/// </summary>
	static readonly Vector3 cave = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// z grows by 10 per level, so level 3 gives (100, 0, 30), the same place as Start_Point_3.
	/// </summary>
	static Vector3 StartPoint(int level) => new Vector3(100f, 0f, 10f * level);

	static void Gameplay(bool campaign)
	{
		// the player: FPS Main with the camera, the weapons and the body (the kit's FPSPlayer and InputControl)
		GameObject fpsMain = Make("FPS Main", null, true, "Player").At(100f, 0f, -10f);
		GameObject fpsCamera = Make("FPS Camera", fpsMain.transform);
		fpsCamera.AddComponent<Examples.Scenes.TouchpadCamera.RotateCamera>();
		// Main Camera is the first child of FPS Camera, and the filter pack below is read with
		// GetChild(0); a child added to fpsCamera earlier would receive the filters instead.
		Make("Main Camera", fpsCamera.transform).AddComponent<CameraKick>();
		GameObject weapons = Make("FPS Weapons", fpsMain.transform);
		// The katana is made apart from the guns, so it is not in the ammo spawner's list.
		var katana = Add<WeaponBehavior>("Katana", weapons.transform);
		// the guns by their saved numbers 2 to 7, and the ammo boxes that the ammo spawner copies for them
		string[] guns = { "M1911", "Shotgun", "SMG", "Revolver", "M4", "Sniper" };
		var ammo = Make("Spawn_Weapon_Ammo").AddComponent<Spawn_WeaponType_Ammo>();
		// The spawner starts disabled, so Unity runs none of its per-frame code until something
		// enables it.
		ammo.enabled = false;
		// The weapons keep the order of guns: M1911 is index 0 and Sniper is index 5.
		ammo.weapons = guns.Select(g => Add<WeaponBehavior>(g, weapons.transform)).ToArray();
		foreach (WeaponBehavior gun in ammo.weapons)
			gun.ammo = gun.bulletsLeft = 30;
		// The ammo boxes use their own order (SMG first), not the order of the weapons; Prefab
		// queues each box for Engine.Prefab in Fill.
		ammo.weaponAmmo = new[] { "SMG", "Sniper", "Revolver", "Shotgun", "M1911", "M4" }.Select(g => Prefab(Make(g + "_Ammo"))).ToArray();
		ammo.primaryAmmo_spawn = Make("Primary_Ammo_Spawn").At(-20f, 0f, 40f);
		ammo.secondaryAmmo_spawn = Make("Secondary_Ammo_Spawn").At(-22f, 0f, 40f);
		// The three spawn points are at x = -30, -60 and -90, all at z = 60.
		ammo.ammoSpawnArray = Enumerable.Range(1, 3).Select(i => Make("Ammo_Spawn_" + i).At(-30f * i, 0f, 60f).transform).ToArray();
		// One object sits under two keys, so Fill hands it to a field with either name.
		shared["spawnAmmo"] = shared["spawnWeaponAmmo"] = ammo.gameObject;
		GameObject fpsPlayer = Make("FPS Player", fpsMain.transform, true, "Player");
		fpsPlayer.AddComponent<FPSPlayer>();
		fpsPlayer.AddComponent<InputControl>();
		fpsPlayer.AddComponent<SphereCollider>();
		// The same player object goes under each field name that the scripts use for it.
		shared["fps_Player"] = shared["fps_player"] = shared["fpsPlayer"] = fpsPlayer;
		shared["fpsCamera"] = shared["FpsCamera"] = shared["fpsPlayerCamera"] = shared["lockCamera"] = fpsCamera;
		shared["fpsPlayerMainObject"] = fpsMain;

		// Wilson, the wolf the player plays as, with his objective arrow
		GameObject wolf = Make("Wilson", null, false, "Controllable Wolf");
		wolf.AddComponent<Wolf_Mech_Controls>();
		wolf.AddComponent<SphereCollider>();
		var arrow = Make("Wolf_Objective_Arrow", wolf.transform).AddComponent<WolfObjective_LookAt>();

		// the scripts of the scene
		var gsh = Make("Gameplay_Script").AddComponent<Gameplay_Script_Handler>();
		var lmhs = Make("Level_Mech").AddComponent<Level_Mech_Handler_Script>();
		var lts = Make("Level_Timer").AddComponent<LevelTimer_System>();
		var objL = Make("Objectives").AddComponent<Objective_levels>();
		GameObject cutScene = Make("Cut_Scene");
		var lcSh = cutScene.AddComponent<LevelCut_Scene_Handler>();
		cutScene.AddComponent<Aniamtion_Completion_Event>();
		var smc = Make("Sound_Manager").AddComponent<SoundManager_Script>();
		var rms = Make("Resource_Manager").AddComponent<Resource_Management_System>();
		gsh.campaign_system = campaign;
		gsh.katanaEnabled = katana;
		gsh.objL = objL;

		// sounds found by name, and the sound manager's sources
		foreach (string sound in new[] { "Button Sound", "Level Fail Sound", "Level Complete Sound" })
			Add<AudioSource>(sound);
		// The source's index is fixed by this list; index 0, GP_Sound, becomes gsh.GP_sound below.
		smc.audioSource = new[] { "GP_Sound", "Fail_Music", "Complete_Music", "Bull_Rage", "Fight_Sound", "Idle_Sound", "Night_Sound", "Zombie_Sound", "Wolf_Sound" }
			.Select(n => Add<AudioSource>(n)).ToArray();
		// The clips carry only names; they have no audio data.
		smc.clips = new[] { new AudioClip { name = "Fight" }, new AudioClip { name = "Idle" } };
		gsh.GP_sound = smc.audioSource[0].gameObject;

		// dialogs, HUD and controls
		gsh.objective_dailoug = Dialog("Objective_Dialog");
		gsh.secondary_dailoug = Dialog("Secondary_Dialog");
		GameObject loading = Make("Loading_Screen", null, false);
		GameObject pictures = Make("Loading_Pictures", loading.transform, false);
		for (int i = 1; i <= 4; i++)
			Make("Loading_Picture_" + i, pictures.transform, false);
		Make("Loading_Image", loading.transform, false);
		gsh.loadingScreenObject = loading;
		GameObject controlButton = Make("Control_Type_Button");
		Make("Joystick_Icon", controlButton.transform, false);
		// Only the buttons icon starts shown; the joystick icon is inactive.
		Make("Buttons_Icon", controlButton.transform);
		gsh.button_object = controlButton;
		// Each movement control is stored on the handler and in shared, so Fill can give it to
		// other scripts' fields of that name.
		gsh.joystick_gb = shared["movement_Joystick"] = Make("Joystick", null, false);
		gsh.buttons_bg = shared["movement_Buttons"] = Make("Movement_Buttons", null, false);
		gsh.touchArea = shared["touchArea"] = Make("Touch_Area", null, false);
		gsh.colorPreview = Add<Image>("Crosshair_Preview").gameObject;
		gsh.colorPreview.AddComponent<Corrshair_ColorPicker>();
		gsh.movementPanel = Add<Animator>("Movement_Panel").gameObject;
		gsh.movementPanel.AddComponent<Button>();
		var touch = Add<Slider>("Touch_Sensitivity_Slider");
		touch.minValue = 1f;
		// Touch sensitivity ranges from 1 to 10; graphics quality below ranges from 1 to 3.
		touch.maxValue = 10f;
		gsh.touchSensitivity_slider = touch.gameObject;
		var quality = Add<Slider>("Graphics_Quality_Slider");
		quality.minValue = 1f;
		quality.maxValue = 3f;
		gsh.graphicsQuality_Level_slider = quality.gameObject;
		gsh.touchSen_Update = Add<Text>("Touch_Sensitivity_Text").gameObject;
		gsh.helpText = Add<Text>("Help_Text", null, false).gameObject;
		gsh.fps_Player = fpsPlayer;
		gsh.fpsCamera = fpsCamera;
		gsh.smoke_FirePlace = shared["SmokeDisplay"] = Make("FirePlace_Smoke", null, false);
		gsh.MainCamera_FilterPack = fpsCamera.transform.GetChild(0).gameObject;
		// The rain filter is added disabled and kept in no field.
		gsh.MainCamera_FilterPack.AddComponent<CameraFilterPack_Atmosphere_Rain_Pro>().enabled = false;
		gsh.brokenGlassEffect = gsh.MainCamera_FilterPack.AddComponent<CameraFilterPack_TV_BrokenGlass>();
		gsh.bloodHitEffect = gsh.MainCamera_FilterPack.AddComponent<CameraFilterPack_AAA_Blood_Hit>();
		gsh.bloodHitEffect2 = gsh.MainCamera_FilterPack.AddComponent<CameraFilterPack_AAA_Blood>();
		// The chained assignment turns all three hit effects off at once.
		gsh.brokenGlassEffect.enabled = gsh.bloodHitEffect.enabled = gsh.bloodHitEffect2.enabled = false;
		gsh.change_weapon = Add<Animator>("Change_Weapon").gameObject;
		gsh.change_weapon.GetComponent<Animator>().enabled = false;
		Transform canvas = Make("Canvas_Objective").transform;
		Make("Objective_Arrow", canvas);
		Make("Cave_Arrow", canvas);

		rms.treeObjective = Make("Tree_Objective", null, false);
		Add<Text>("Tree_Objective_Text", rms.treeObjective.transform);

		// the objectives panel: a line each, a toggle with its label at GetChild(1)
		objL.objectivePanel = Make("Objective_Panel", null, false);
		objL.objectivePanel_childCheckMarks = Enumerable.Range(1, 6).Select(i =>
		{
			GameObject line = Make("Objective_" + i, objL.objectivePanel.transform, false);
			line.AddComponent<Toggle>();
			// Checkmark is child 0, so the label made next is child 1.
			Make("Checkmark", line.transform);
			Add<Text>("Objective_" + i + "_Label", line.transform);
			return line;
		}).ToArray();
		objL.woLA = arrow;

		// the 36 levels' content, their start points, the cave markers and the sun
		gsh.totalLevels = new[] { Make("Survival_Arena", null, false) }.Concat(Enumerable.Range(1, 36).Select(i => Make("Level " + i, null, false))).ToArray();
		// Only 34 start points are made; Start_Point_i sits at index i - 1, at z = 10 * i.
		lmhs.levelStarting_position = Enumerable.Range(1, 34).Select(i => Make("Start_Point_" + i).At(100f, 0f, 10f * i).transform).ToArray();
		// These six levels are the ones that get wolf objectives below.
		lmhs.wolfLevels = new[] { 9, 17, 25, 30, 31, 35 };
		lmhs.wolf = wolf;
		// The three waypoint groups sit at z = 30, 60 and 90; Levels gives the first to the place
		// where the person was.
		lmhs.wayPointGroup = Enumerable.Range(1, 3).Select(i => Make("Buffalo_Waypoints_" + i).At(60f, 0f, 30f * i).AddComponent<WaypointGroup>()).ToArray();
		lmhs.buffalo = Prefab(Make("Buffalo"));
		lmhs.buffalo.AddComponent<AI>();
		// Ten inactive groups, Zombies_0 to Zombies_9, hold three zombies each; Levels hands index
		// 2 to the barricade.
		lmhs.zombiesParent_level = Enumerable.Range(0, 10).Select(i => Zombies("Zombies_" + i, 3)).ToArray();
		lts.directionalLight = Add<Light>("Directional_Light").gameObject;
		lts.directionalLight.transform.eulerAngles = new Vector3(10f, 0f, 0f);
		lts.directionalLight.GetComponent<Light>().intensity = 0.5f;
		// The chained assignment sets both values to 1.
		lts.directionalLight_Rotation_TimingLevel = lts.multiplyingFactor = 1f;
		lts.dividingFactor = 0.7f;
		lts.factor_ForIntensity = 0.00015f;
		lts.factor_ForNight = 0.0005f;
		lts.angleLimiter = 90f;
		lts.dayLight_Delay = 5f;
		// Only level 1 has a cut scene, so each cut-scene array holds one entry.
		lcSh.cutScene_Start_Level = new[] { 1 };
		lcSh.cutScene_Object = Add<Animator>("Cut_Scene_Plane", null, false).gameObject;
		lcSh.cutScene_StartingPosition = new[] { Make("Cut_Scene_Start").At(300f, 50f, 0f).transform };
		lcSh.cutScene_StartingPosition_Camera = new[] { Make("Cut_Scene_Camera_Start").At(310f, 55f, 0f).transform };

		// All 36 cave markers share these objects rather than getting their own.
		GameObject levelCompleteStuff = Make("Level_Complete_Stuff", null, false), otherCamera = Make("Sunset_Camera", null, false);
		shared["otherCamera"] = otherCamera;
		GameObject wolfAtFire = Make("Wolf_At_Fire", null, false), fire = Make("Cave_Fire", null, false), fade = Add<Animator>("Fade_Effect", null, false).gameObject;
		// Marker i belongs to level i + 1: level 9's marker is index 8, and Levels reads
		// levelCompleteTrigger[level - 1].
		gsh.levelCompleteTrigger = Enumerable.Range(0, 36).Select(i =>
		{
			var marker = Marker<LevelComplete_Mechs>("Cave_Marker_" + i, cave);
			marker.levelCompleteStuff = levelCompleteStuff;
			marker.otherCamera = otherCamera;
			marker.wolf_LevelComplete = wolfAtFire;
			marker.levelCompleteFireDisplay = fire;
			marker.FadeEffect = fade;
			marker.wolf = wolf;
			return marker.gameObject;
		}).ToArray();

		if (!campaign)
			SurvivalSpawner();

		// the wolf levels' objectives, one place each that the wolf's arrow points at
		Transform[] WolfObjectives(int level) => Enumerable.Range(0, 3).Select(i => Make("Wolf_Objective_" + level + "_" + i).At(-50f, 0f, level + 10f * i).transform).ToArray();
		objL.level9_Objectives = WolfObjectives(9);
		objL.level17_Objectives = WolfObjectives(17);
		objL.level25_Objectives = WolfObjectives(25);
		objL.level30_Objectives = WolfObjectives(30);
		objL.level31_Objectives = WolfObjectives(31);
		objL.level35_Objectives = WolfObjectives(35);
		// Level 9's last objective becomes its cave marker (index 8); WolfHunt later replaces
		// entry 0 of levels 9 and 30.
		objL.level9_Objectives[2] = gsh.levelCompleteTrigger[8].transform;

		// Levels reads the arrays built above and the shared entries fps_Player, fpsCamera,
		// otherCamera and fpsPlayerMainObject, so it must run before Fill.
		Levels(gsh, lmhs, rms);
		// Fill clears shared and hands the queued prefabs to the engine, so nothing after it could
		// use either.
		Fill();
	}

	// The survival mode's endless waves: the wave bar, the siren, four kinds of zombie and their spawn points.
	static void SurvivalSpawner()
	{
		var spawner = Make("Zombie_Spawner").AddComponent<Spawn_Zombies_Endless>();
		// The registry sits on the spawner's own object.
		spawner.npc_Reg = spawner.gameObject.AddComponent<NPCRegistry>();
		spawner.zombies = new[] { "Walker", "Runner", "Brute", "Crawler" }.Select(kind =>
		{
			// Each of the four kinds is a prefab tagged "Flesh".
			GameObject zombie = Prefab(Make(kind + "_Zombie", null, true, "Flesh"));
			zombie.AddComponent<AI>();
			zombie.AddComponent<SphereCollider>();
			return zombie;
		}).ToArray();
		// The four spawn areas are at x = 40, 80, 120 and 160, at z = -40.
		spawner.spawningAreas = Enumerable.Range(1, 4).Select(i => Make("Zombie_Spawn_" + i).At(40f * i, 0f, -40f)).ToArray();
		var bar = Add<Slider>("Wave_Bar", null, false);
		bar.maxValue = 100f;
		// The wave bar starts full, at 100 of 100.
		bar.value = 100f;
		Make("Wave_Bar_Background", bar.transform);
		// The fill image sits under the fill area, which sits under the bar, next to the
		// background.
		Add<Image>("Wave_Bar_Fill", Make("Wave_Bar_Fill_Area", bar.transform).transform).color = Color.green;
		spawner.slider_spawner = bar.gameObject;
		spawner.sirenSound = Add<AudioSource>("Siren").gameObject;
	}

	// A parent of zombies (the kit's AI), inactive until its level sends them.
	static GameObject Zombies(string name, int count)
	{
		// The children are active but stay hidden until the parent is activated.
		GameObject parent = Make(name, null, false);
		for (int i = 1; i <= count; i++)
		{
			// Zombie i is set at x = 20 + 2i, so three zombies stand at x = 22, 24 and 26.
			GameObject zombie = Make(name + "_" + i, parent.transform, true, "Flesh").At(20f + 2f * i, 0f, 30f);
			zombie.AddComponent<AI>();
			zombie.AddComponent<SphereCollider>();
		}
		return parent;
	}

	// A place marker: inactive until shown, its distance text at GetChild(0).GetChild(0).
	static T Marker<T>(string name, Vector3 position) where T : Component, new()
	{
		GameObject marker = Make(name, null, false);
		marker.transform.position = position;
		// The sign is made first, so it is child 0 and its text is child 0 of the sign.
		Add<TextMesh>(name + "_Distance", Make(name + "_Sign", marker.transform).transform);
		return marker.AddComponent<T>();
	}
}
