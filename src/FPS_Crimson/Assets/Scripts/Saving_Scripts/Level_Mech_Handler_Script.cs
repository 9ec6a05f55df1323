/*
 * Configures the scene for whichever level number gsh.selectedLevel_Prefs holds, once, from Start.
 * Start first records whether that number appears in wolfLevels. It then places either the player
 * root or the wolf at the level's entry in levelStarting_position. Finally one long if/else chain
 * applies the level's lighting, survival-stat, helper and prop settings. Some branches also start
 * coroutines that, after a delay, activate a zombie group or a level-specific object and then step
 * the objective sequence on gsh.objL. A level number outside 1 to 35 matches no branch in either
 * chain, so nothing is moved or configured.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Its public fields can be assigned in the Unity Inspector, and all of its behaviour branches on
/// the level number read in Start, so one component serves every level of the scene.
/// </summary>
public class Level_Mech_Handler_Script : MonoBehaviour
{
    /// <summary>
    /// Most branches either call callDay_lightSystem and then write this component's tuning fields,
    /// or disable it outright.
    /// </summary>
    public LevelTimer_System lts;
    /// <summary>
    /// Supplies the level number behind every decision here, plus the hungerThirstStats object and
    /// the objL used for objective steps.
    /// </summary>
    public Gameplay_Script_Handler gsh;
    /// <summary>
    /// Its enabled flag, hunger/thirst switches, intervals, damage amounts and crosshair flag are
    /// written per level.
    /// </summary>
    public FPSPlayer fpsPlayer;
    /// <summary>
    /// Needs at least one entry before spawnBuffalo_Function runs, because an empty array leaves
    /// index 0 out of range.
    /// </summary>
    public WaypointGroup[] wayPointGroup;
    /// <summary>
    /// Prefab cloned by spawnBuffalo_Function; each clone must carry an AI component or the
    /// waypoint assignment throws.
    /// </summary>
    public GameObject buffalo;
    /// <summary>
    /// Overwritten on every buffalo spawn; after level 18's two spawns it holds the second pick.
    /// </summary>
    public int spawnWapoint;

    public GameObject fpsBody;
    public GameObject otherBody;
    public GameObject fpsWeapons;

    /// <summary>
    /// Activated in levels 9, 17, 25, 30, 31 and 35, which are exactly the levels that also set
    /// crosshairEnabled to false.
    /// </summary>
    public GameObject wolf_MainCamera;
    /// <summary>
    /// Moved to the start point on non-wolf levels; on wolf levels it stays where the scene placed
    /// it.
    /// </summary>
    public GameObject fpsPlayerMainObject;
    /// <summary>
    /// Activated and moved to the start point on levels 9, 17, 25, 30, 31 and 35.
    /// </summary>
    public GameObject wolf;
    /// <summary>
    /// Every level branch from 1 to 35 sets this explicitly on or off, so its scene default never
    /// survives configuration.
    /// </summary>
    public GameObject wolfHelper;

    /// <summary>
    /// Branches without the day/night system rotate this to (330, 0, 0) and then deactivate it.
    /// </summary>
    public GameObject directionalLight;

    /// <summary>
    /// Shown only in levels 9 and 30.
    /// </summary>
    public GameObject buffalo_wolf;

    /// <summary>
    /// Enabled in levels 17, 25 and 35.
    /// </summary>
    public GameObject campFire;
    /// <summary>
    /// Activated seven seconds into level 17 by delayed_Wolf_Zombie_Spawn.
    /// </summary>
    public GameObject zombieKill_wolf_17;
    /// <summary>
    /// Activated seven seconds into level 35 by delayed_Wolf_Zombie_Spawn.
    /// </summary>
    public GameObject zombieKill_wolf_35;

    /// <summary>
    /// Turned on in levels 21 and 29, and both of those levels also set the ambient intensity to
    /// 0.8.
    /// </summary>
    public GameObject rainStorm;
    /// <summary>
    /// Hidden in levels 21 and 32, where torch is shown in its place.
    /// </summary>
    public GameObject axe;
    public GameObject torch;
    /// <summary>
    /// Only level 29 turns this on, alongside rainStorm.
    /// </summary>
    public GameObject lightening;
    /// <summary>
    /// Shown in levels 22 and 23 and explicitly hidden in level 24.
    /// </summary>
    public GameObject hurtWolf;

    /// <summary>
    /// Only levelStarting_Position activates this, for levels 33 and 34; selectedLevel_Timings
    /// never touches it.
    /// </summary>
    public GameObject wolfBurialGround;

    /// <summary>
    /// Level numbers scanned by wolfControlsCheck; their order and any duplicates make no
    /// difference to the result.
    /// </summary>
    public int[] wolfLevels;
    /// <summary>
    /// Set once in Start from wolfControlsCheck and not recomputed if the level number changes
    /// later.
    /// </summary>
    public bool wolfUsed_levels;

    /// <summary>
    /// Indexed by level number minus one, except that level 35 reuses index 16, which is level 17's
    /// point. Levels up to 34 therefore need at least 34 entries.
    /// </summary>
    public Transform[] levelStarting_position;
    /// <summary>
    /// SpawnZombies is called with indexes 2, 4, 6, 7 and 8, so this array needs at least nine
    /// entries.
    /// </summary>
    public GameObject[] zombiesParent_level;
    /// <summary>
    /// Unity calls Start once, before the component's first Update. Each of the three steps reads
    /// gsh.selectedLevel_Prefs, so gsh must already hold the chosen level by then.
    /// </summary>
    void Start()
    {
        wolfUsed_levels = wolfControlsCheck();
        // Positioning runs before the level settings. For levels 9, 17 and 35 both steps call
        // wolf.SetActive(true), so the wolf ends up active whichever step runs first.
        levelStarting_Position();
        // Some branches start coroutines here, so their delays count from this Start call.
        selectedLevel_Timings();
    }

    /// <summary>
    /// Moves the player root to the level's start transform, or, for wolf levels, activates the
    /// wolf and moves it there instead. Only position is copied; rotation stays as the scene set
    /// it. For example, level 12 reads levelStarting_position[11]. A missing array entry throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void levelStarting_Position()
    {
        // Level 1 uses index 0, and each later branch keeps that offset of one except where noted.
        if(gsh.selectedLevel_Prefs == 1)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[0].transform.position;
        }
        else if(gsh.selectedLevel_Prefs == 2)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[1].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 3)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[2].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 4)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[3].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 5)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[4].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 6)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[5].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 7)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[6].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 8)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[7].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 9)
        {
            // Level 9 is a wolf level: the wolf is switched on and placed at the start point, and
            // the player root is not moved.
            wolf.SetActive(true);
            wolf.transform.position = levelStarting_position[8].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 10)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[9].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 11)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[10].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 12)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[11].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 13)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[12].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 14)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[13].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 15)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[14].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 16)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[15].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 17)
        {
            // Level 17 places the wolf at index 16, and level 35 points at this same entry.
            wolf.SetActive(true);
            wolf.transform.position = levelStarting_position[16].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 18)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[17].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 19)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[18].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 20)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[19].transform.position;

        }
        else if (gsh.selectedLevel_Prefs == 21)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[20].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 22)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[21].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 23)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[22].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 24)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[23].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 25)
        {
            // The level 25 settings branch never activates the wolf, so only this call switches it
            // on.
            wolf.SetActive(true);
            wolf.transform.position = levelStarting_position[24].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 26)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[25].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 27)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[26].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 28)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[27].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 29)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[28].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 30)
        {
            // Levels 30 and 31 are consecutive wolf levels, each with its own start point at
            // indexes 29 and 30.
            wolf.SetActive(true);
            wolf.transform.position = levelStarting_position[29].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 31)
        {
            wolf.SetActive(true);
            wolf.transform.position = levelStarting_position[30].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 32)
        {
            fpsPlayerMainObject.transform.position = levelStarting_position[31].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 33)
        {
            // Levels 33 and 34 show the burial ground before moving the player. This is the only
            // place it is enabled.
            wolfBurialGround.SetActive(true);
            fpsPlayerMainObject.transform.position = levelStarting_position[32].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 34)
        {
            wolfBurialGround.SetActive(true);
            fpsPlayerMainObject.transform.position = levelStarting_position[33].transform.position;
        }
        else if (gsh.selectedLevel_Prefs == 35)
        {
            // Level 35 reads index 16 instead of 34, so it begins at the same point as level 17.
            wolf.SetActive(true);
            wolf.transform.position = levelStarting_position[16].transform.position;
        } 
    }

    //for all the levels
    private void selectedLevel_Timings()
    {
        //for the first level
        if (gsh.selectedLevel_Prefs == 1)
        {
            // Most branches follow one pattern. They either call callDay_lightSystem and then
            // write lts's tuning fields, or disable lts and switch the light off. They then set
            // fpsPlayer's component and hunger/thirst fields and toggle wolfHelper. Because the
            // tuning values are assigned after the call, callDay_lightSystem runs with whatever
            // values lts held before.
            lts.callDay_lightSystem();
            // In every branch that configures lts, directionalLight_Rotation_TimingLevel and
            // multiplyingFactor are 1, factor_ForIntensity is 0.00015 and angleLimiter is 90. Only
            // dividingFactor, factor_ForNight and dayLight_Delay vary between levels.
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90;
            lts.dayLight_Delay = 2f;
            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.enabled = true;
            // Level 1 turns hunger and thirst off, so it sets no starting values or intervals. Its
            // 2 second dayLight_Delay is the shortest in the chain.
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf helper
            wolfHelper.SetActive(false);

        }
        //for the second level
        else if(gsh.selectedLevel_Prefs == 2)
        {
            //lighting system
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            // Level 2 matches level 1's lighting except for a 5 second delay instead of 2.
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            // Level 2 starts thirst at 70 and hunger at 40. Only levels 2 and 5 use this pair;
            // most later levels use 80 and 80.
            fpsPlayer.UpdateThirst(70f);
            fpsPlayer.UpdateHunger(40f);
            // The interval and damage set that follows (14, 10, -1, 10, 8, -3) is repeated
            // unchanged in every branch that turns hunger and thirst on.
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            // Both damage amounts are stored as negative numbers: -1 for starving and -3 for
            // thirst, in every branch that sets them.
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f ;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(false);

        }

        else if(gsh.selectedLevel_Prefs == 3)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            // Level 3 differs from level 1's lighting in three fields: dividingFactor 0.8,
            // factor_ForNight 0.00045 and a 7 second delay.
            lts.dividingFactor = 0.8f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.00045f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 7f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf helper
            wolfHelper.SetActive(false);
        }

        else if (gsh.selectedLevel_Prefs == 4)
        {
            // Level 4 copies level 3 in every field.
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.8f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.00045f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 7f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf helper
            wolfHelper.SetActive(false);
        }

        else if (gsh.selectedLevel_Prefs == 5)
        {
            // Level 5 repeats level 2 exactly, including the starting thirst of 70 and hunger of
            // 40.
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(70f);
            fpsPlayer.UpdateHunger(40f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(false);

        }

        else if (gsh.selectedLevel_Prefs == 6)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            // Level 6 reverses the stress: thirst starts at 50 and hunger at 80. It is also the
            // first level to show wolfHelper.
            fpsPlayer.UpdateThirst(50f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        else if (gsh.selectedLevel_Prefs == 7)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            // Level 7 starts both stats at 80, the pair used by every later branch that calls
            // UpdateThirst and UpdateHunger.
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        //level 8 for not using anything
        else if (gsh.selectedLevel_Prefs == 8)
        {
            // Level 8 is the first branch without the day/night system: lts is disabled and the
            // light is rotated and deactivated. That sequence recurs in levels 13, 17, 19, 21, 25,
            // 28, 29, 31, 32 and 35. Here the fpsPlayer component itself is disabled too, as in
            // levels 13, 19, 21, 29 and 32.
            lts.enabled = false;
            // The rotation is applied before SetActive(false), so the light keeps this orientation
            // while it is inactive.
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //no hp and stamina

            fpsPlayer.enabled = false;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        //level 9 to use wolf
        else if (gsh.selectedLevel_Prefs == 9)
        { 
            // levelStarting_Position already activated the wolf; calling SetActive(true) on an
            // active object has no further effect.
            wolf.SetActive(true);
            //hide helper
            wolfHelper.SetActive(false);

            //lighting system
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina another version
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            // Hunger and thirst are enabled here, but there is no UpdateThirst or UpdateHunger
            // call, so the stats keep whatever values they already had. Levels 27, 30 and 31 do
            // the same.
            fpsPlayer.usePlayerThirst = true;

            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            buffalo_wolf.SetActive(true);
            wolf_MainCamera.SetActive(true);
            // Level 9 shows buffalo_wolf, turns on wolf_MainCamera and hides the crosshair. Level
            // 30 repeats the same three steps.
            fpsPlayer.crosshairEnabled = false;
        }

        else if (gsh.selectedLevel_Prefs == 10)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            // Levels 10 and 11 raise dividingFactor to 2; level 12 and several later day-lit
            // levels use 3.
            lts.dividingFactor = 2f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        else if (gsh.selectedLevel_Prefs == 11)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 2f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        else if (gsh.selectedLevel_Prefs == 12)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        else if (gsh.selectedLevel_Prefs == 13)
        {
            // Level 13 disables the day/night system and the fpsPlayer component. It is the first
            // branch to hide gsh.hungerThirstStats.
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //no hp and stamina
            fpsPlayer.enabled = false;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf helper
            wolfHelper.SetActive(false);
            gsh.hungerThirstStats.SetActive(false);
        }

        else if (gsh.selectedLevel_Prefs == 14)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        else if (gsh.selectedLevel_Prefs == 15)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;

            // Level 15 sets the same values as level 14; only the order of the assignments
            // differs.
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 16)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);
        }

        else if(gsh.selectedLevel_Prefs == 17)
        {
            // Level 17 combines the lights-off setup with the campfire and the wolf camera, then
            // starts delayed_Wolf_Zombie_Spawn. Level 35 repeats this block line for line.
            wolf.SetActive(true);

            lts.enabled = false;
            campFire.SetActive(true);
            fpsPlayer.crosshairEnabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            gsh.hungerThirstStats.SetActive(false);

            //wolf helper
            wolfHelper.SetActive(false);

            //lighting system
            lts.callDay_lightSystem();
            // These writes reach lts after it was disabled above. Unity still lets code call
            // methods and set fields on a disabled component; disabling only stops callbacks such
            // as Update.
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf
            wolf_MainCamera.SetActive(true);

            // The coroutine waits 7 seconds before it touches level objects and objectives. It
            // stops if this GameObject is deactivated or destroyed first.
            StartCoroutine(delayed_Wolf_Zombie_Spawn());
        }

        else if (gsh.selectedLevel_Prefs == 18)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

             //wolf helper
             wolfHelper.SetActive(true);

            //buffalo
            spawnBuffalo_Function();
            // The two calls spawn two buffalo, and each picks its waypoint group independently, so
            // both can land in the same group.
            spawnBuffalo_Function();
        }

        else if (gsh.selectedLevel_Prefs == 19)
        {
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hp and stamina
            fpsPlayer.enabled = false;


            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            // Level 19 shows wolfHelper even though the fpsPlayer component is disabled, then
            // schedules zombie group 2 to appear after 25 seconds.
            wolfHelper.SetActive(true);

            //hide hunger thirst stats
            gsh.hungerThirstStats.SetActive(false);

            //zombie spawn
            SpawnZombies(2, 25f);

        }

        else if (gsh.selectedLevel_Prefs == 20)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);

        }

        else if (gsh.selectedLevel_Prefs == 21)
        {
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hp and stamina
            fpsPlayer.enabled = false;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            wolfHelper.SetActive(false);

            //hide hunger thirst stats
            gsh.hungerThirstStats.SetActive(false);
            // RenderSettings.ambientIntensity is scene-wide. With the directional light off, this
            // value, the storm and the torch are the lighting changes level 21 makes.
            RenderSettings.ambientIntensity = .8f;
            rainStorm.SetActive(true);
            // The axe is hidden and the torch shown; level 32 makes the same swap without the
            // storm.
            axe.SetActive(false);
            torch.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 22)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(false);
            // Levels 22 and 23 hide wolfHelper and show hurtWolf, and level 24 reverses both.
            hurtWolf.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 23)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(false);
            hurtWolf.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 24)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 3f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);
            hurtWolf.SetActive(false);
        }

        else if (gsh.selectedLevel_Prefs == 25)
        {
            // Level 25 follows level 17's setup with two differences. It relies on
            // levelStarting_Position to activate the wolf. Instead of delayed_Wolf_Zombie_Spawn it
            // schedules zombie group 4 after 3 seconds, and delayed_ZombieSpawn then advances the
            // objective because it checks for level 25.
            lts.enabled = false;
            campFire.SetActive(true);
            fpsPlayer.crosshairEnabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hunger thirst stats
            gsh.hungerThirstStats.SetActive(false);

            //wolf helper
            wolfHelper.SetActive(false);

            //lighting system
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf
            wolf_MainCamera.SetActive(true);

            // Uses index 4 with a 3 second delay; the objective step inside delayed_ZombieSpawn
            // runs only for this level.
            SpawnZombies(4, 3f);
        }

        else if (gsh.selectedLevel_Prefs == 26)
        {
            // Levels 26 and 27 go back to the 0.7 dividingFactor of the early levels.
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 27)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;

            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            //wolf helper
            wolfHelper.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 28)
        {
            // Level 28 keeps the fpsPlayer component enabled but turns hunger and thirst off. It
            // then schedules zombie group 6 after 25 seconds.
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            wolfHelper.SetActive(true);

            SpawnZombies(6, 25f);

        }

        else if (gsh.selectedLevel_Prefs == 29)
        {
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hp and stamina
            fpsPlayer.enabled = false;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            wolfHelper.SetActive(true);

            //hide hunger thirst stats
            gsh.hungerThirstStats.SetActive(false);
            // Level 29 adds lightening to level 21's storm setup and schedules zombie group 7
            // after 3 seconds. It leaves the axe and torch untouched.
            RenderSettings.ambientIntensity = .8f;
            rainStorm.SetActive(true);
            lightening.SetActive(true);

            SpawnZombies(7, 3f);
        }

        else if (gsh.selectedLevel_Prefs == 30)
        {
            //hide wolfHelper
            wolfHelper.SetActive(false);

            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            // Level 30 repeats level 9's three wolf-view steps; the wolf itself was already
            // activated in levelStarting_Position.
            buffalo_wolf.SetActive(true);
            wolf_MainCamera.SetActive(true);
            fpsPlayer.crosshairEnabled = false;
        }

        else if (gsh.selectedLevel_Prefs == 31)
        {
            wolfHelper.SetActive(false);

            // Level 31 is a wolf level without the day/night system. It keeps hunger and thirst
            // running while hiding their stats display, then schedules zombie group 8 after 15
            // seconds.
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;


            wolf_MainCamera.SetActive(true);
            fpsPlayer.crosshairEnabled = false;

            gsh.hungerThirstStats.SetActive(false);

            // Index 8 is the highest group index used, which is why zombiesParent_level needs at
            // least nine entries.
            SpawnZombies(8, 15f);

        }

        else if (gsh.selectedLevel_Prefs == 32)
        {
            lts.enabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            //for hp and stamina
            fpsPlayer.enabled = false;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            wolfHelper.SetActive(false);

            //hide hunger thirst stats
            gsh.hungerThirstStats.SetActive(false);

            // Level 32 shows the torch instead of the axe with the light off, but starts no
            // zombies, storm or objective step.
            axe.SetActive(false);
            torch.SetActive(true);
        }

        else if (gsh.selectedLevel_Prefs == 33)
        {
            // Levels 33 and 34 are ordinary day-lit survival setups; their burial ground is
            // switched on earlier, in levelStarting_Position.
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;
            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);
            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            wolfHelper.SetActive(false);
        }

        else if (gsh.selectedLevel_Prefs == 34)
        {
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            //for hp and stamina
            fpsPlayer.enabled = true;

            //for hunger and thirst
            fpsPlayer.usePlayerHunger = true;
            fpsPlayer.usePlayerThirst = true;

            fpsPlayer.UpdateThirst(80f);
            fpsPlayer.UpdateHunger(80f);

            fpsPlayer.hungerInterval = 14f;
            fpsPlayer.starveInterval = 10f;
            fpsPlayer.starveDmgAmt = -1f;
            fpsPlayer.thirstInterval = 10f;
            fpsPlayer.thirstDmgInterval = 8f;
            fpsPlayer.thirstDmgAmt = -3f;

            wolfHelper.SetActive(false);
        }

        else if (gsh.selectedLevel_Prefs == 35)
        {
            // Level 35 repeats level 17's setup, and delayed_Wolf_Zombie_Spawn tells the two
            // levels apart by their number.
            wolf.SetActive(true);

            lts.enabled = false;
            campFire.SetActive(true);
            fpsPlayer.crosshairEnabled = false;
            directionalLight.transform.eulerAngles = new Vector3(330f, 0f, 0f);
            directionalLight.SetActive(false);

            gsh.hungerThirstStats.SetActive(false);

            //wolf helper
            wolfHelper.SetActive(false);

            //lighting system
            lts.callDay_lightSystem();
            lts.directionalLight_Rotation_TimingLevel = 1f;
            lts.dividingFactor = 0.7f;
            lts.multiplyingFactor = 1f;
            lts.factor_ForIntensity = 0.00015f;
            lts.factor_ForNight = 0.0005f;
            lts.angleLimiter = 90f;
            lts.dayLight_Delay = 5f;

            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;

            //wolf
            wolf_MainCamera.SetActive(true);

            StartCoroutine(delayed_Wolf_Zombie_Spawn());
        }
    }

    /// <summary>
    /// Waits seven seconds of scaled game time, so a Time.timeScale of 0 holds it. It then
    /// activates the zombie object for level 17 or 35 and advances the objective. Only those two
    /// branches start it, so the combined check below always passes when reached this way.
    /// </summary>
    IEnumerator delayed_Wolf_Zombie_Spawn()
    {
        //kill zombies to activate wolf objective and change objective zombie
        yield return new WaitForSeconds(7);
        // The two checks are separate ifs, but the level number cannot equal both, so at most one
        // object is activated.
        if (gsh.selectedLevel_Prefs == 17)
        {
            zombieKill_wolf_17.SetActive(true);
        }
        if (gsh.selectedLevel_Prefs == 35)
        {
            zombieKill_wolf_35.SetActive(true);
        }

        if (gsh.selectedLevel_Prefs == 17 || gsh.selectedLevel_Prefs == 35)
        {
            // The four objective calls run in a fixed order: changeObjective first, then
            // currentObjective_Number is incremented, then the arrow and popup calls run after
            // that increment.
            gsh.objL.changeObjective();
            gsh.objL.currentObjective_Number++;
            gsh.objL.changeWolf_ObjectiveArrow();
            gsh.objL.objectivePopUp();
        }

    }

    /// <summary>
    /// Picks a random waypoint group and clones the buffalo prefab at that group's position and
    /// rotation. It then gives the same group to the clone's AI component. For example, with three
    /// groups Random.Range(0, 3) yields 0, 1 or 2, because the integer overload excludes its upper
    /// bound.
    /// </summary>
    public void spawnBuffalo_Function()
    {
        // The pick is stored in the public field before use. If wayPointGroup is empty,
        // Random.Range(0, 0) returns 0 and the next line's index throws.
        spawnWapoint = Random.Range(0, wayPointGroup.Length);

        GameObject spawnedBuffalo = Instantiate(buffalo, wayPointGroup[spawnWapoint].transform.position, wayPointGroup[spawnWapoint].transform.rotation);

        // GetComponent returns null when the clone has no AI component, and this assignment then
        // throws a NullReferenceException.
        spawnedBuffalo.GetComponent<AI>().waypointGroup = wayPointGroup[spawnWapoint];

    }

    /// <summary>
    /// Scans wolfLevels in order for the current level number and returns at the first match. An
    /// empty array or no match yields false. For example, wolfLevels {9, 17} with level 17 returns
    /// true on the second entry.
    /// </summary>
    public bool wolfControlsCheck()
    {
        for (int i = 0; i < wolfLevels.Length; i++)
        {
            if (gsh.selectedLevel_Prefs == wolfLevels[i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Wraps delayed_ZombieSpawn in a coroutine, so callers return at once. Each call runs
    /// independently, and two calls with the same index just activate the same group twice.
    /// </summary>
    public void SpawnZombies(int arraryIndex, float delay)
    {
        StartCoroutine(delayed_ZombieSpawn(arraryIndex, delay));
    }

    /// <summary>
    /// After the delay, activates the zombie group at indexNumber. An index past the array's end
    /// therefore throws only at that point, not when SpawnZombies is called. Only level 25 also
    /// advances the objective, using the same four calls in the same order as
    /// delayed_Wolf_Zombie_Spawn.
    /// </summary>
    IEnumerator delayed_ZombieSpawn(int indexNumber, float delay)
    {
        // WaitForSeconds uses scaled time, so pausing through Time.timeScale also pauses this
        // countdown.
        yield return new WaitForSeconds(delay);
        zombiesParent_level[indexNumber].SetActive(true);

        if(gsh.selectedLevel_Prefs == 25)
        {
            gsh.objL.changeObjective();
            gsh.objL.currentObjective_Number++;
            gsh.objL.changeWolf_ObjectiveArrow();
            gsh.objL.objectivePopUp();
        }

    }

}
