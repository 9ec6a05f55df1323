/*
 * Each frame this measures the distance from the player to this object and shows it in whole
 * metres on a child TextMesh. The first time the player comes within 3 units, a one-shot coroutine
 * switches the level to night. That coroutine hides the controls and an objective canvas child
 * chosen by level, and shows another camera for 2 seconds if the light is still on. It then turns
 * the light off, restores the controls, resets the player, advances the objective, and on levels
 * 11, 26 and 33 enables the torches and spawns zombies. Finally it deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Return_Cave_Now_GP_Left : MonoBehaviour {
	public GameObject fps_player;
	public GameObject canvasObject;
	public GameObject otherCamera;
	public GameObject torches;
	public float total_distance_Player;
	public bool once;
	public Gameplay_Script_Handler gsh;
	public LevelTimer_System lts;
	public Level_Mech_Handler_Script lms;
	public InputControl ic;
	public GameObject[] torchInteractablity;
	public Objective_levels objL;


	// Use this for initialization
	void Start() {
		objL = gsh.objL;
		// canvasObject is only looked up after 2 seconds, so if the player arrives sooner the null
		// checks skip hiding the canvas.
		StartCoroutine(delayedFind());

	}

	IEnumerator delayedFind() {
		yield return new WaitForSeconds(2);
		canvasObject = GameObject.Find("Canvas_Objective").gameObject;
	}

	// Update is called once per frame
	void Update() {
		total_distance_Player = Vector3.Distance(fps_player.transform.position, transform.position);
		// "F0" rounds to no decimals, so 12.6 shows as "13 M".
		transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text = total_distance_Player.ToString("F0") + " M";

		// Update keeps running until the coroutine deactivates this object, so the flag keeps the
		// sequence from starting again on later frames.
		if (total_distance_Player < 3 && !once) {
			once = true;
			StartCoroutine(delayedComplete());
		}
	}

	IEnumerator delayedComplete() {
		//Player will be not control able
		gsh.hide_all_game_play_buttons();

		fps_player.GetComponent<FPSPlayer>().crosshairEnabled = false;
		lts.limitTill_now = true;
		lts.toggle_sunlight = true;

		// Levels 11, 26 and 33 hide child 0 of the canvas, and every other level hides child 1.
		if (gsh.selectedLevel_Prefs != 11 && gsh.selectedLevel_Prefs != 26 && gsh.selectedLevel_Prefs != 33) {
			if ((canvasObject != null))
				canvasObject.transform.GetChild(1).gameObject.SetActive(false);
		}
		if (gsh.selectedLevel_Prefs == 11) {
			if ((canvasObject != null))
				canvasObject.transform.GetChild(0).gameObject.SetActive(false);
		}
		if (gsh.selectedLevel_Prefs == 26 || gsh.selectedLevel_Prefs == 33) {
			if ((canvasObject != null))
				canvasObject.transform.GetChild(0).gameObject.SetActive(false);
		}

		//Check whether sun hasn't set yet?
		if (lts.directionalLight.GetComponent<Light>().intensity != 0) {
			//Warning your activity will increase
			otherCamera.SetActive(true);
			lts.dividingFactor = 0.009f;
			yield return new WaitForSeconds(2);
		} else {
			otherCamera.SetActive(false);
			yield return new WaitForSeconds(0.1f);
		}

		// This clears the flag that was set at the start, after either the 2-second or the
		// 0.1-second wait.
		lts.limitTill_now = false;
		lts.directionalLight.GetComponent<Light>().intensity = 0;

		otherCamera.SetActive(false);
		gsh.show_all_game_play_buttons();
		torches.SetActive(true);
		gsh.hungerThirstStats.SetActive(false);
		lms.levelStarting_Position();
		ic.sprintButton_Up();
		ic.forward_button_Up();

		lts.directionalLight.transform.eulerAngles = new Vector3(330, 0, 0);

		gsh.smc.gp_zombieSeen_Night();
		lts.directionalLight.SetActive(false);

		objL.changeObjective();
		objL.currentObjective_Number++;
		objL.objectivePopUp();
		gsh.iNeedToPrepare.Play();

		// On these levels torchInteractablity needs at least five entries: entry 0 with
		// Torches_InteractedWithHandler and entries 1 to 4 with Simple_Torch_Interaction.
		if (gsh.selectedLevel_Prefs == 26 || gsh.selectedLevel_Prefs == 33 || gsh.selectedLevel_Prefs == 11) {
			torchInteractablity[0].GetComponent<Torches_InteractedWithHandler>().enabled = true;
			torchInteractablity[1].GetComponent<Simple_Torch_Interaction>().enabled = true;
			torchInteractablity[2].GetComponent<Simple_Torch_Interaction>().enabled = true;
			torchInteractablity[3].GetComponent<Simple_Torch_Interaction>().enabled = true;
			torchInteractablity[4].GetComponent<Simple_Torch_Interaction>().enabled = true;
			//We have to spawn zombies
			if (gsh.selectedLevel_Prefs == 26) {
				//On targetrange 15 meters
				lms.SpawnZombies(5, 15);
			}
			if (gsh.selectedLevel_Prefs == 33) {
				//On targetrange 20 meters
				lms.SpawnZombies(9, 20);
			}
			if (gsh.selectedLevel_Prefs == 11) {
				//On targetrange 15 meters
				lms.SpawnZombies(0, 15);
			}
		}

		// Deactivating this object also stops Update from redrawing the distance.
		gameObject.SetActive(false);
	}
}
