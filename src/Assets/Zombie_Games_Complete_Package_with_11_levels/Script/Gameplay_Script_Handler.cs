/*
 * Runs one gameplay scene of the level-based campaign. On Awake it reads the chosen level from
 * PlayerPrefs, activates that level's root object and starts the loading-screen coroutine. That
 * coroutine either plays the level-1 cut scene or calls Ok_dailoug_pressed, which picks fps or
 * wolf controls and starts the delayed check that shows the crosshair picker or the gameplay
 * buttons. Most behaviour branches on selectedLevel_Prefs, and pausing, failing and completing all
 * freeze play by setting Time.timeScale to a tiny value that resume, restart and home set back to
 * 1. Settings, controller type, crosshair colour and one-time tutorial flags are all stored in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class Gameplay_Script_Handler : MonoBehaviour
{
	//variables for all things present here
	public GameObject objective_dailoug;
	public GameObject secondary_dailoug;
	public GameObject survivalMode_dialoug;
	public GameObject gp_1;
	public GameObject gp_2;
	public GameObject gp_3;
	public GameObject loadingScreenObject;
	public GameObject pause_dailoug;
	public GameObject level_fail;
	public GameObject level_complete;
	public GameObject[] totalLevels;
	public GameObject GP_sound;
	public GameObject helpImage;
	/// <summary>
	/// Latch shared by level_fail_dailoug and level_complete_dailoug, so whichever runs first wins
	/// and the other does nothing for the rest of the scene.
	/// </summary>
	public bool level_complete_or_fail_event;

	/// <summary>
	/// Static, so the count carries across scene reloads; pause_game_play increments it.
	/// </summary>
	private static int adCounter = 2;
	/// <summary>
	/// Static like adCounter; level_fail_dailoug increments it each time the fail panel opens.
	/// </summary>
	private static int adCounterFail = 2;
	public bool displayAdsOnce;

	//level complete, and level fail for patching  
	public bool level_complete_test;
	public bool level_fail_test;
	public GameObject rate_us_dialoug;

	//prefs variables
	public int selectedLevel_Prefs;
	public int unlockedLevel_Prefs;
	public int totalBuffalo_killed;
	public int numberBaracade_destoryed;
    public int zombiesKilled;

	//gameplay crosshair related objects
	public GameObject crosshair_ColorPicker;
	public GameObject gamePlayButtons;
	public GameObject touchArea;
	public GameObject colorPreview;
	public GameObject fps_Player;
	public GameObject zombieHidden;

	//loacl helper variables
	public bool panelSituation;
	public bool haveRadio;
	public bool primary_weaponSet;
	//for introduction dailoug buttons
	public GameObject movementPanel;
	public LevelTimer_System lts;

	//player movment controls
	public GameObject fps_MovementControls;
	public GameObject wolf_movementControls;

	//level mechanice Related variables
	public Level_Mech_Handler_Script lmhs;

	//level cut scene
	public LevelCut_Scene_Handler lcSh;

	//stats details
	public GameObject hungerThirstStats;

	//for gameply running elements
	public GameObject smoke_FirePlace;
	public GameObject weapons_RelatedControls;

	//SMALL delayed text
	public GameObject helpText;

	//level mechanixs for different levls
	public GameObject zombies;
	public GameObject[] levelCompleteTrigger;

	//more general related stuff
	public GameObject[] levelRTC;
	public GameObject[] torchInteractablity;
	public GameObject[] weaponsPickable;

	//katana enabled
	public WeaponBehavior katanaEnabled;

	//for downed wolf pick up
	public GameObject interactWithDowned_Wolf;
	public GameObject wolf_Dude;
	public GameObject wolfOnShoulder;

	//for healing herb
	public GameObject healingHerb;
	public GameObject spawnWeaponAmmo;

	//pick up hint
	public GameObject pickUpHint;

	//general gameplay elements
	public GameObject thirstSlider_Parent;
	public GameObject hungerSlider_Parent;
	public GameObject healthSlider_Parent;

	//change weapon
	public GameObject change_weapon;

	//for focus point usage
	public GameObject lookAtObj;

	//settings things
	public GameObject touchSensitivity_slider;
	public GameObject graphicsQuality_Level_slider;
	public GameObject settings_Dialoug;
	public GameObject settingSaved_text;

	//camera fpscamera
	public GameObject fpsCamera;
	public GameObject touchSen_Update;

	//sound related controller
	public SoundManager_Script smc;
	public Objective_levels objL;

	//no cut scene/COLD start
	public bool campaign_system;
	public bool One_wayStarted;

	//input controller
	public InputControl inc;

	//tutorial level 3 
	public AudioSource findFoodWater;
	public AudioSource useFullStuff;
	public AudioSource wolfHelp;
	public AudioSource guyGoingThere;
	public AudioSource zombieScream;
	public AudioSource zombieDied;
	public AudioSource thatDoesNotSeem;
	public AudioSource needTolight;
	public AudioSource donotTrust;
	public AudioSource whatsThatSound;
	public AudioSource iAmHungry;
	public AudioSource iNeedToPrepare;
	public AudioSource barricadeMySelf;
	public AudioSource barricadeIsntLast;
	public AudioSource itToDark;
	public AudioSource buildRaft;
	public AudioSource whereAreYouWilson;
	public AudioSource whilseWilson;
	public AudioSource getAwayFromHim;
	public AudioSource healingHerb_VoiceOver;
	public AudioSource outOfAmmunation;
	public AudioSource hereComeMore;
	public AudioSource speech;
	public AudioSource goBackHome;



	//for first tutorial
	public GameObject tutorial_parent;
	public GameObject tutorial_rotateLeft;
	public GameObject tutorial_rotateright;
	public GameObject tutorial_rotateup;
	public GameObject tutorial_rotatedown;
	public GameObject tutorial_move;
	public GameObject tutorial_run;

	/// <summary>
	/// Static handle to the most recent instance, assigned in Awake so other scripts can reach this
	/// handler.
	/// </summary>
	public static Gameplay_Script_Handler gsh;
	public GameObject MainCamera_FilterPack;
	public CameraFilterPack_TV_BrokenGlass brokenGlassEffect;
	public CameraFilterPack_AAA_Blood_Hit bloodHitEffect;
	public CameraFilterPack_AAA_Blood bloodHitEffect2;
	//joystick and buttons logic

	public bool change_ControllType;
	public GameObject button_object;
	public GameObject joystick_gb;
	public GameObject buttons_bg;

	private int localCounter = 2;

	/// <summary>
	/// Handle to the running blood-fade coroutine, kept so a new hit can stop and restart it.
	/// </summary>
	private Coroutine bloodRoutine;


	void Awake()
	{
		
		// Assigned first so the static handle is set before any other step of Awake runs.
		gsh = this;
	
		if(campaign_system)
		{
			selectedLevel_Prefs = PlayerPrefs.GetInt("Selected_level", 1);
			unlockedLevel_Prefs = PlayerPrefs.GetInt("unlockLevel", 1);
		}

		// change_controllingType flips the current mode, so with change_ControllType starting
		// false this switches to joystick to match the saved choice.
		if(PlayerPrefs.GetString("Controller_joystick") == "Yes")
		{
			change_controllingType();
		}
		// Time.timeScale is global and persists across scene loads, so a scene entered from a
		// paused or failed state would otherwise start frozen.
		Time.timeScale = 1f;

		PlayerPrefs.SetInt("ChartBoastPart", 1);
		ConsoliGSSUtills.logScreen("User started playing : " + selectedLevel_Prefs);

		ConsoliGSSUtills.hideBanner();

		// Level 33 turns on the ammo spawner from the start; level 27 does the same later in
		// Ok_dailoug_pressed.
		if (selectedLevel_Prefs == 33)
		{
			spawnWeaponAmmo.GetComponent <Spawn_WeaponType_Ammo>().enabled = true;
		}

		//katana will be having only here till some other level comes atop on it
		if (selectedLevel_Prefs > 3)
		{
			katanaEnabled.haveWeapon = true;
		}

		if(selectedLevel_Prefs == 3)
		{
			// Starting level 3 clears the saved primary and secondary weapons and the "once" key.
			PlayerPrefs.DeleteKey("Primary_Weapon");
			PlayerPrefs.DeleteKey("Secondary_Weapon");
			PlayerPrefs.DeleteKey("once");
		}
		//for first tutorial
		if(selectedLevel_Prefs == 30)
		{
			lookAtObj.SetActive(false);
		}
		// Guards the array index: with 12 level roots, a stored level of 12 or more activates none
		// of them.
		if(selectedLevel_Prefs < totalLevels.Length)
			loadNextLevel(selectedLevel_Prefs);

		StartCoroutine(loadScreenDisplay());


	}






	public void bloodHitEffectManager()
	{
		// Stopping the previous fade before starting a new one keeps two coroutines from lowering
		// LightReflect at once; every hit restarts the fade at full strength.
		if (bloodRoutine != null)
			StopCoroutine(bloodRoutine);
		bloodRoutine = StartCoroutine(BloodManager());
	}
	
	/// <summary>
	/// Starts the effect at LightReflect 1 and lowers it by 0.1 each frame, so it fades out over
	/// about ten frames and is then disabled.
	/// </summary>
	IEnumerator BloodManager()
	{
		
		bloodHitEffect.enabled = true;
		bloodHitEffect.LightReflect = 1f;
		
		
		while(bloodHitEffect.LightReflect >0)
		{
			bloodHitEffect.LightReflect -= 0.1f;
			yield return null;
		}
		
		bloodHitEffect.enabled = false;
	}






	public void settingsDialoug_show()
	{
		// Falls back to 6 when no sensitivity has been saved yet.
		touchSensitivity_slider.GetComponent<Slider> ().value = PlayerPrefs.GetInt ("Touch_Sensa", 6);

		// Maps the stored quality level back onto the slider: 4 gives 3, 3 gives 2, 1 gives 1. Any
		// other stored value leaves the slider where it was.
		if (PlayerPrefs.GetInt ("Graphics_QualitySettings",4) == 4) {
			graphicsQuality_Level_slider.GetComponent<Slider> ().value = 3;
		} else if (PlayerPrefs.GetInt ("Graphics_QualitySettings",4) == 3) {
			graphicsQuality_Level_slider.GetComponent<Slider> ().value = 2;
		} else if (PlayerPrefs.GetInt ("Graphics_QualitySettings",4) == 1) {
			graphicsQuality_Level_slider.GetComponent<Slider> ().value = 1;
		} 


		settings_Dialoug.SetActive (true);
	}


	public void change_controllingType()
	{
		// Toggles between joystick and button layouts. The two children of button_object are the
		// on and off icons, and the choice is saved so Awake can restore it next time.
		if (change_ControllType == false) {
			change_ControllType = true;
			inc.using_joyStick = true;
			button_object.transform.GetChild(0).gameObject.SetActive (true);
			button_object.transform.GetChild(1).gameObject.SetActive (false);
			joystick_gb.SetActive (true);
			buttons_bg.SetActive (false);
			PlayerPrefs.SetString ("Controller_joystick", "Yes");
		} else {
			change_ControllType = false;
			inc.using_joyStick = false;
			button_object.transform.GetChild(1).gameObject.SetActive (true);
			button_object.transform.GetChild(0).gameObject.SetActive (false);
			joystick_gb.SetActive (false);
			buttons_bg.SetActive (true);
			PlayerPrefs.SetString ("Controller_joystick", "No");
		}
	}


	public void touchSensitivityUpdate()
	{
		// Live label refresh while the slider is dragged; nothing is saved here.
		touchSen_Update.GetComponent<Text> ().text = "Touch Sensitivity : " + touchSensitivity_slider.GetComponent<Slider> ().value; 
	}


	public void settingsBar_done()
	{
		//done button pressed...  
		PlayerPrefs.SetInt ("Touch_Sensa", (int)touchSensitivity_slider.GetComponent<Slider> ().value);

		// The slider value is saved first and then read back and rewritten as the real quality
		// level. Slider 1 gives level 1, 2 gives 3, and 3 gives 4, which settingsDialoug_show maps
		// back the same way.
		PlayerPrefs.SetInt ("Graphics_QualitySettings", (int)graphicsQuality_Level_slider.GetComponent<Slider>().value);


		if ( PlayerPrefs.GetInt ("Graphics_QualitySettings") == 1) {
			QualitySettings.SetQualityLevel (1);
			PlayerPrefs.SetInt("Graphics_QualitySettings",1);
		}else if(PlayerPrefs.GetInt ("Graphics_QualitySettings") == 2){
			QualitySettings.SetQualityLevel (3);
			PlayerPrefs.SetInt("Graphics_QualitySettings",3);
		}else if(PlayerPrefs.GetInt ("Graphics_QualitySettings") == 3){
			QualitySettings.SetQualityLevel (4);
			PlayerPrefs.SetInt("Graphics_QualitySettings",4);
		}



		settings_Dialoug.SetActive (false);

		// Reads the sensitivity saved a few lines above, so the default of 4 only applies if that
		// write did not happen.
		fpsCamera.GetComponent<Examples.Scenes.TouchpadCamera.RotateCamera>().RotationSpeed = PlayerPrefs.GetInt ("Touch_Sensa", 4);

		// Shows the "saved" text for 2 seconds of scaled time.
		StartCoroutine (delayed_SettingsSaved ());
	}

	IEnumerator delayed_SettingsSaved()
	{
		settingSaved_text.SetActive (true);
		yield return new WaitForSeconds (2f);
		settingSaved_text.SetActive (false);
	}




	public void showPick_Weapons()
	{
		// Moves the objective on before showing the weapons, so the pop-up describes the pickup
		// step.
		objL.changeObjective ();
		objL.currentObjective_Number++;
		objL.objectivePopUp2 ();

		for (int i = 0; i < weaponsPickable.Length; i++) {
			// Null checks skip weapons already destroyed by destory_Weapons or picked up
			// elsewhere; Unity objects compare equal to null once destroyed.
			if (weaponsPickable [i] != null) {
				weaponsPickable [i].SetActive (true);
			}
		}
	}

	public void destory_Weapons()
	{
		for (int i = 0; i < weaponsPickable.Length; i++) {
			if (weaponsPickable [i] != null) {
				Destroy (weaponsPickable [i]);
			}
		}
	}






	public void help_done()
	{
		// Undoes the near-zero time scale set when the help image first appears in
		// loadScreenDisplay.
		Time.timeScale = 1f;
		helpImage.SetActive (false);
	}

	IEnumerator loadScreenDisplay()
	{

		// Buttons stay hidden until disable_game_play_buttons_on_start or the tutorial shows them
		// again.
		hide_all_game_play_buttons ();

		// In multi-loading mode the children of the first loading child are revealed one by one,
		// 0.2 s apart; with 5 children the screen stays up for 1 s. Otherwise the second child is
		// shown for a flat 2 s.
		if (PlayerPrefs.GetString ("Using_MultiLoading").Equals("Yes")) {
			

			loadingScreenObject.SetActive (true);
			loadingScreenObject.transform.GetChild(0).gameObject.SetActive(true);
			for(int i = 0 ; i < loadingScreenObject.transform.GetChild(0).childCount ; i++)
			{
				loadingScreenObject.transform.GetChild(0).GetChild(i).gameObject.SetActive(true);
				yield return new WaitForSeconds (0.2f);
			}

			loadingScreenObject.SetActive (false);
		} else {

			loadingScreenObject.transform.GetChild(1).gameObject.SetActive(true);
			loadingScreenObject.SetActive (true);
			yield return new WaitForSeconds (2f);
			loadingScreenObject.SetActive (false);
		}

		//for showing helping Image

		if (!campaign_system && PlayerPrefs.GetInt("help_done") != 1) {
			Time.timeScale = 0.000001f;
			PlayerPrefs.SetInt("help_done",1);
			helpImage.SetActive (true);
		}
		// The cut scene only runs on level 1 when lcSh allows it. In that case
		// display_objective_dailoug later calls Ok_dailoug_pressed once the animation ends; every
		// other path calls it right away.
		if (lcSh.cutScenes_Start () && selectedLevel_Prefs == 1) {
			lcSh.initialize_CutScene ();
			MainCamera_FilterPack.GetComponent<CameraFilterPack_Atmosphere_Rain_Pro> ().enabled = true;
		} 
		else {

			Ok_dailoug_pressed();

			//for tutorial level play with windreyd
			if(selectedLevel_Prefs == 2)
			{
				findFoodWater.Play();
			}

			if(selectedLevel_Prefs == 3)
			{
				useFullStuff.Play();
			}

			//need to light control
			if(selectedLevel_Prefs == 7)
			{
				needTolight.Play();
			}
			//i am hungery control
			if(selectedLevel_Prefs == 10)
			{
				iAmHungry.Play();
			}

			//for i need to prepare yourself
			if(selectedLevel_Prefs == 13)
			{
				barricadeMySelf.Play();
			}
			//it to dark
			if(selectedLevel_Prefs == 19)
			{
				itToDark.Play();
			}

			//where are you wilson
			if(selectedLevel_Prefs == 21)
			{
				whereAreYouWilson.Play();
				// Starts a whistle that repeats every 7 s after the opening line.
				StartCoroutine(delayedSoundCalling());
			}

			if(selectedLevel_Prefs == 27)
			{
				// The out-of-ammo line comes 3 s after level 27 begins.
				StartCoroutine(delayedAmmunationOut());
			}
			if(selectedLevel_Prefs == 29)
			{
				hereComeMore.Play();
			}



			//for level 9 where unknown sound is to be played
			if(selectedLevel_Prefs == 8)
			{
				whatsThatSound.Play();
				// Level 8 also advances the objective 10 s later via
				// delayedLevelObj_Spawn_Zombies.
				StartCoroutine(delayedLevelObj_Spawn_Zombies());
			}
		}

	}

	IEnumerator delayedAmmunationOut()
	{
		yield return new WaitForSeconds(3f);
		outOfAmmunation.Play();
	}
	/// <summary>
	/// Restarts itself after each play, so the whistle repeats every 7 seconds for as long as this
	/// behaviour keeps running coroutines.
	/// </summary>
	IEnumerator delayedSoundCalling()
	{
		yield return new WaitForSeconds(7f);
		whilseWilson.Play();
		StartCoroutine(delayedSoundCalling());
	}

	IEnumerator delayedLevelObj_Spawn_Zombies()
	{

		//for level#9 where objective is to mee the zombies coming in
		Debug.Log ("Dev. zombei inside... ");
		// Scaled time, so a pause stretches this wait.
		yield return new WaitForSeconds(10f);
		objL.changeObjective ();
		objL.currentObjective_Number++;
		objL.objectivePopUp ();
	}

	public void interact_withDown_Wolf()
	{
		// Hidden first so the interaction can't be started twice while the carry sequence plays.
		interactWithDowned_Wolf.SetActive (false);
		StartCoroutine (delayed_PickUp_Wolf ());
	}

	IEnumerator delayed_PickUp_Wolf()
	{
		wolf_Dude.SetActive (true);
		// After 5.4 s the carry object is hidden and return_back_cave(20) enables trigger index
		// 20, so levelCompleteTrigger needs at least 21 entries.
		yield return new WaitForSeconds (5.4f);
		wolf_Dude.SetActive (false);
		return_back_cave (20);
	}

	void Start()
	{
	}


	//update function from now
	void Update()
	{
		// The Escape key, which is also the Android back button, opens the pause menu.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			pause_game_play ();
		}

		//for testing purposes only
		if (level_complete_test) {
			level_complete_test = false;
			level_complete_dailoug();
		}

		if (level_fail_test) {
			level_fail_test = false;
			level_fail_dailoug ();
		}

	}

	public void healingHerb_enabled()
	{
		healingHerb.SetActive (true);
	}












	#region Game Screen for crosshair color picker
	public void rateUSButton(){
		ConsoliGSSUtills.logScreen("User Rated from Gameplay");
		// Opens the rate-us address supplied by the ad helper.
		Application.OpenURL(ConsoliAds.Instance.RateUsURL());
	}




	public void doneButton()
	{
		//set crosshair selected won
		crosshair_ColorPicker.SetActive(false);
		gamePlayButtons.SetActive(true);
		touchArea.SetActive(true);

		// Called after the player confirms a colour, since disable_game_play_buttons_on_start hid
		// the buttons behind the picker.
		show_all_game_play_buttons();

		// Setting crosshair_set to 1 stops the picker from opening again in later levels. The
		// colour is stored as three floats that FPSPlayer reads through changeCrosshair_Color.
		PlayerPrefs.SetInt("crosshair_set",1);
		PlayerPrefs.SetFloat ("crosshair_Color_R", colorPreview.GetComponent<Image> ().color.r);
		PlayerPrefs.SetFloat ("crosshair_Color_G", colorPreview.GetComponent<Image> ().color.g);
		PlayerPrefs.SetFloat ("crosshair_Color_B", colorPreview.GetComponent<Image> ().color.b);

		fps_Player.GetComponent<FPSPlayer> ().changeCrosshair_Color ();

	}
	#endregion


	#region Fade Outs Stuff

	public void hide_all_game_play_buttons()
	{
		gp_1.SetActive (false);
		gp_2.SetActive (false);
		gp_3.SetActive (false);
	}

	public void show_all_game_play_buttons()
	{
		// Only level 1 with tutorial_touch still 0 plays the tutorial. There the three button
		// groups appear during the move step instead of at once.
		if (selectedLevel_Prefs != 1) {
			gp_1.SetActive (true);
			gp_2.SetActive (true);
			gp_3.SetActive (true);
		} else if (selectedLevel_Prefs == 1 && PlayerPrefs.GetInt ("tutorial_touch", 0) == 0) {
			//show tutorial
			StartCoroutine (delayedTurorial ());
		} else {
			gp_1.SetActive (true);
			gp_2.SetActive (true);
			gp_3.SetActive (true);
		}
	}

	/// <summary>
	/// Shows each hint for 3 s in turn, left, right, up, down, move and run, about 18 s in total,
	/// then marks the tutorial done.
	/// </summary>
	IEnumerator delayedTurorial()
	{
		//show tutorial_parent
		tutorial_parent.SetActive (true);
		tutorial_rotateLeft.SetActive (true);
		yield return new WaitForSeconds (3f);
		tutorial_rotateLeft.SetActive (false);

		tutorial_rotateright.SetActive (true);
		yield return new WaitForSeconds (3f);
		tutorial_rotateright.SetActive (false);

		tutorial_rotateup.SetActive (true);
		yield return new WaitForSeconds (3f);
		tutorial_rotateup.SetActive (false);

		tutorial_rotatedown.SetActive (true);
		yield return new WaitForSeconds (3f);
		tutorial_rotatedown.SetActive (false);

		tutorial_move.SetActive (true);
		gp_1.SetActive (true);
		gp_2.SetActive (true);
		gp_3.SetActive (true);
		yield return new WaitForSeconds (3f);
		tutorial_move.SetActive (false);

		tutorial_run.SetActive (true);
		yield return new WaitForSeconds (3f);
		tutorial_run.SetActive (false);
		tutorial_parent.SetActive (false);
		//all ready. game started
		PlayerPrefs.SetInt ("tutorial_touch", 1);
	}
	#endregion



	//display situational dailoug
	public void display_objective_dailoug()
	{
		// On level 1 this runs after the cut scene: it hides the stats, tells lcSh the animation
		// ended, moves the player to the start position and only then starts the controls.
		if (selectedLevel_Prefs == 1) {
			hungerThirstStats.SetActive (false);
			lcSh.aniamtionCompleted ();
			lmhs.levelStarting_Position();
			Ok_dailoug_pressed ();
		} else if(selectedLevel_Prefs > 1){
			lmhs.levelStarting_Position ();
		}

		//for disabling stats
		if (selectedLevel_Prefs == 3 || selectedLevel_Prefs == 4 || selectedLevel_Prefs == 8) {
			// Levels 3, 4 and 8 play without the hunger and thirst stats.
			hungerThirstStats.SetActive (false);
		}

		//for level # 9 where aliens in there start them
		if(selectedLevel_Prefs == 8)
		{
			zombies.SetActive (true);
		}

	}

	public void showSec_Dialoug(string temp)
	{
		secondary_dailoug.SetActive (true);
		// The text sits on the grandchild of the dialog, at index 0 and then 0.
		secondary_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = temp;
	}

	public void OkSec_Dailoug()
	{
		secondary_dailoug.SetActive (false);
	}

	//setting each stage text here
	void objective_text()
	{
		// Picks the objective text by level number; levels above 4 keep whatever the Text already
		// holds.
		if (selectedLevel_Prefs == 1) {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Find a Shelter to survive in the wilderness";
		}

		if (selectedLevel_Prefs == 2) {//tutorial move
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Sample Objective Test Text you can copy and paste the if condition dont forget to change to change level name";
		}

		if (selectedLevel_Prefs == 3) {//tutorial gameplay
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Sample Objective Test Text you can copy and paste the if condition dont forget to change to change level name";
		}

		//real gameplay levels start here
		if (selectedLevel_Prefs == 4) { 
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Chop down 5 trees for camp fire wood.";
		}

	}

	public void Ok_dailoug_pressed()
	{
		Debug.Log ("Dev. Ok dialogure pressed!!");
		//script to chose controls available in start
		objective_dailoug.SetActive (false);
		// The short 0.1 s delay lets the objective dialog close before the crosshair picker or
		// buttons appear.
		StartCoroutine (disable_game_play_buttons_on_start (0.1f));

		// Wolf levels swap in the wolf controls and skip all the fps setup below.
		if (lmhs.wolfUsed_levels == true) {
			Debug.Log ("Dev. Get inside !!");
			fps_MovementControls.SetActive (false);
			wolf_movementControls.SetActive (true);
		} else {
			Debug.Log ("Dev. Not Getting inside !!");
			fps_MovementControls.SetActive (true);



			// Weapon controls appear only from level 4 on, matching the katana unlock in Awake.
			if (selectedLevel_Prefs > 3) {
				weapons_RelatedControls.SetActive (true);
			}else{
				weapons_RelatedControls.SetActive (false);
			}
			wolf_movementControls.SetActive (false);





			//for level 1 wonly, for level 2 search the caves and show level passed dailoug
			if (selectedLevel_Prefs == 1) {
				// Level 1 waits 16 s and then enables the first level-complete trigger.
				StartCoroutine (search_forCave ());
			} else if(selectedLevel_Prefs > 1){
				smoke_FirePlace.SetActive (true);
			}



			//for level 8
			if (selectedLevel_Prefs == 7) {
				zombieHidden.SetActive (true);
			}




			if(selectedLevel_Prefs == 27)
			{
				
				spawnWeaponAmmo.GetComponent <Spawn_WeaponType_Ammo>().enabled = true;
			}
		}
	}


	//this is only used for level # 9 
	public void simpleRTC(int rtcNumber)
	{
		// rtcNumber must be a valid index into levelRTC.
		levelRTC [rtcNumber].SetActive (true);
	}

	public void displayHelpText(string temp)
	{
		helpText.GetComponent<Text> ().text = temp;
	}

	IEnumerator delayedTextDisplay()
	{
		helpText.SetActive (true);
		yield return new WaitForSeconds (2f);
		helpText.SetActive (false);

	}


	IEnumerator search_forCave()
	{
		yield return new WaitForSeconds (16f);
		levelCompleteTrigger [0].SetActive (true);
	}


	public void return_back_cave(int leveNumber)
	{
		// The index comes from the caller, for example 20 from delayed_PickUp_Wolf.
		levelCompleteTrigger [leveNumber].SetActive (true);
	}




	IEnumerator disable_game_play_buttons_on_start(float disable_time)
	{
		yield return new WaitForSeconds (disable_time);
		// The first time, with no crosshair_set flag, the colour picker replaces the controls and
		// doneButton restores them. After that the fps player and its crosshair are switched on
		// for non-wolf levels.
		if (PlayerPrefs.GetInt ("crosshair_set") != 1) {
			//ask crosshair
			crosshair_ColorPicker.SetActive(true);
			gamePlayButtons.SetActive(false);
			touchArea.SetActive(false);
		}else if(lmhs.wolfUsed_levels == false){
			fps_Player.GetComponent<FPSPlayer> ().enabled = true;
			show_all_game_play_buttons();
			fps_Player.GetComponent<FPSPlayer>().crosshairEnabled = true;
		}else{
			show_all_game_play_buttons();
		}
	}

	//used as a bridge of controls at mid levels
	public void moveOutPanel()
	{

		// Flips the Animator flag between showing and hiding the panel. The button is then locked
		// for 1 s so a second tap can't flip it again mid-animation.
		if (panelSituation == false) {
			movementPanel.GetComponent<Animator>().SetBool("display_popup_Panel", true );
			panelSituation = true;
			StartCoroutine(delayed_PanelFade ());
		} else {
			movementPanel.GetComponent<Animator>().SetBool("display_popup_Panel", false );
			panelSituation = false;
			StartCoroutine (delayed_PanelFade ());
		}
	}

	IEnumerator delayed_PanelFade()
	{
		movementPanel.GetComponent<Button> ().interactable = false;
		yield return new WaitForSeconds (1f);
		movementPanel.GetComponent<Button> ().interactable = true;
	}


	//characteristics if gameplay
	public void  pause_game_play()
	{
		// Looks up the shared click sound by object name, so a GameObject named "Button Sound"
		// must exist in the scene.
		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();

		Debug.Log ("***************** Show Interstitial Pause ********************");
		adCounter++;
		
		GP_sound.SetActive (false);
		hide_all_game_play_buttons ();
		// A near-zero scale freezes play and all scaled waits; resume_game_play sets it back to 1.
		Time.timeScale = 0.0000001f;
		// Held inputs are released before freezing, so none stay pressed after resume.
		fps_Player.GetComponent<InputControl> ().all_buttonsUP ();
		pause_dailoug.SetActive (true);
		ConsoliGSSUtills.showAd (3);
	}

	public void resume_game_play()
	{
		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();


		GP_sound.SetActive (true);
		show_all_game_play_buttons ();
		Time.timeScale = 1f;

		pause_dailoug.SetActive (false);		

	}

	public void restart_game_play()
	{
		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();


		Time.timeScale = 1f;
		// Reloads the current scene by name; time is reset first because timeScale persists across
		// loads.
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void home()
	{
		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();

		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		Application.LoadLevel("Main_Menu");
	}

	public void not_now_rate()
	{
		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();
		// Declining to rate just moves on as if Next had been pressed.
		next_button_pressed ();

	}

	public void dislike()
	{
		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();
		ConsoliGSSUtills.sendFeedbackEmail();
	}

	public void level_fail_dailoug()
	{
		// Only the first fail or complete event in a scene gets through; see
		// level_complete_or_fail_event.
		if(level_complete_or_fail_event == false)
		{
		level_complete_or_fail_event = true;
		GP_sound.SetActive (false);
		GameObject.Find ("Level Fail Sound").GetComponent<AudioSource> ().Play ();
		hide_all_game_play_buttons ();
		Handheld.Vibrate ();
		Time.timeScale = 0.0000001f;
		level_fail.SetActive (true);
			adCounterFail++;
		ConsoliGSSUtills.showAd (2);
		}
	}


	public void level_complete_dailoug()
	{
		if (level_complete_or_fail_event == false){
			level_complete_or_fail_event = true;
		// Unlocks the next level only when the one just beaten is the newest unlocked one. Beating
		// 5 with 5 unlocked stores 6, while replaying 3 with 6 unlocked changes nothing.
		if (PlayerPrefs.GetInt ("Selected_level", 1) == PlayerPrefs.GetInt ("unlockLevel", 1)) {
			PlayerPrefs.SetInt ("unlockLevel", PlayerPrefs.GetInt ("unlockLevel", 1) + 1);
				unlockedLevel_Prefs = PlayerPrefs.GetInt ("unlockLevel", 1);
		}

		GP_sound.SetActive (false);

		Handheld.Vibrate ();

		GameObject.Find ("Level Complete Sound").GetComponent<AudioSource> ().Play ();
		hide_all_game_play_buttons ();

			// The first time level 3 is completed the rate dialog replaces the complete panel, and
			// likewise the survival offer on level 10. Its Not Now button then goes straight to
			// the next level.
			if (PlayerPrefs.GetInt ("Selected_level", 1) == 3 && PlayerPrefs.GetInt ("rateDialoug_show") != 1) {
				PlayerPrefs.SetInt ("rateDialoug_show", 1);
				rate_us_dialoug.SetActive (true);
			}

		else if(selectedLevel_Prefs == 10 && PlayerPrefs.GetInt("survialMode") != 1)
		{
				PlayerPrefs.SetInt ("survialMode", 1);
				survivalMode_dialoug.SetActive (true);
		} else 
		{
			rate_us_dialoug.SetActive (false);
			level_complete.SetActive (true);
		}
		ConsoliGSSUtills.showAd (2);
		}
	}

	public void noThankYou()
	{
		survivalMode_dialoug.SetActive (false);
	}

	public void continue_Survival()
	{
		Application.LoadLevel ("Zombie_Survival");
	}

	public void next_button_pressed()
	{

		GameObject.Find ("Button Sound").GetComponent<AudioSource> ().Play ();

		// Moves on while another level root exists. With 12 roots, level 10 becomes 11 and scene 1
		// reloads, but finishing level 11 returns to scene 0.
		if (selectedLevel_Prefs < totalLevels.Length - 1) {
			print("in here");
			PlayerPrefs.SetInt ("Selected_level", PlayerPrefs.GetInt ("Selected_level", 1) + 1);
					selectedLevel_Prefs = PlayerPrefs.GetInt ("Selected_level", 1);

			Application.LoadLevel (1);
		} else {
			//manage during coming from level 10 where home flag is to set for red bottom visibiltiy
			PlayerPrefs.SetString ("Coming_From_GP", "Yes");



			PlayerPrefs.SetInt ("ChartBoastPart", 0);
			Application.LoadLevel (0);
		}
	}


    void loadNextLevel(int levelNumber)
    {
        // Levels map by number to entries in totalLevels, so index 0 stays unused while levels
        // start at 1.
        totalLevels[levelNumber].SetActive(true);
    }
	void showAds()
	{
	}
}
