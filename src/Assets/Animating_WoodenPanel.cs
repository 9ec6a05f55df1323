/*
 * Boards up a barricade plank by plank. When the player is within 3 units, the interact buttons
 * appear. Each interaction shows animated plank `iterator` for 2 seconds, swaps it for the static
 * plank at the same index and advances `iterator`. On the first plank the camera is locked onto
 * it. After the third plank, `iterator` reaches 3 and a level-specific branch updates the
 * objective and disables this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Animating_WoodenPanel : MonoBehaviour {
	public GameObject[] animatingPanel;
	public GameObject[] staticPanels;
	public GameObject interactingPanel_Buttons;
	public GameObject fps_player;
	public GameObject FpsCamera;
	public GameObject zombiePlankDetection;
	public float totalDistance;
	public int iterator;
	/// <summary>
	/// Selects which group in lmhs.zombiesParent_level is released once the barricade is finished.
	/// It keeps the default 0 on levels other than the four set in Start.
	/// </summary>
	public int zombiesIndex_number;
	public Gameplay_Script_Handler gsh;
	public Level_Mech_Handler_Script lmhs;
	public bool once;
	public bool once_zombies;
	public bool animating;
	public Objective_levels objL;

	// Use this for initialization
	void Start () {
		objL = gsh.objL;
		// LEVEL 19 Interaction
		if (gsh.selectedLevel_Prefs == 19) {
			// Level 19 uses group 2, level 26 uses 5, level 28 uses 6 and level 33 uses 9.
			zombiesIndex_number = 2;
		}
		// LEVEL 26 Interaction
		if (gsh.selectedLevel_Prefs == 26) {
			zombiesIndex_number = 5;
		}
		// LEVEL 28 Interaction
		if (gsh.selectedLevel_Prefs == 28) {
			zombiesIndex_number = 6;
		}
		// LEVEL 33 Interaction
		if (gsh.selectedLevel_Prefs == 33) {
			zombiesIndex_number = 9;
		}
	}
	
	// Update is called once per frame
	void Update () {
		totalDistance = Vector3.Distance(fps_player.transform.position , transform.position);
		// This only switches the buttons on. They are hidden again by the completion branches
		// below, not by distance.
		if (totalDistance < 3 && iterator != 3) {
			interactingPanel_Buttons.SetActive (true);
		}

		if (once) {
			// `once` is true only while plank 0 is animating, so the camera faces that plank every
			// frame for those 2 seconds.
			FpsCamera.transform.LookAt (animatingPanel [0].transform.position);
		}
	}

	public void interaction_withPanels () {
		// Presses during the 2-second animation are ignored, so one plank cannot be started twice.
		if (animating) {
			return;
		}
		animating = true;
		gsh.barricadeIsntLast.Play ();
		StartCoroutine (delayedAnimation_Spawn ());
	}
	IEnumerator delayedAnimation_Spawn () {
		animatingPanel [iterator].SetActive(true);
		if (iterator == 0) {
			once = true;
		}
		yield return new WaitForSeconds (2.0f);
		animating = false;
		animatingPanel [iterator].SetActive(false);
		staticPanels [iterator].SetActive (true);
		// Trace: planks 0, 1 and 2 each add one, so `iterator` becomes 3 in the same run that
		// finishes plank 2. The checks below then fire right away.
		if (iterator != 3) {
			iterator += 1;
			once = false;
		}
		// LEVEL 13 Interaction
		if (iterator == 3 && gsh.selectedLevel_Prefs == 13) {
			interactingPanel_Buttons.SetActive (false);
			// On level 13, finishing the barricade calls return_back_cave with 12 before the
			// objective advances.
			gsh.return_back_cave (12);

			objL.changeObjective ();
			objL.currentObjective_Number += 1;
			objL.objectivePopUp ();
			this.gameObject.SetActive (false);
		}
		// LEVEL 19, 26, 28 and 33 Interaction
		if (iterator == 3 ) {
			if (gsh.selectedLevel_Prefs == 19 || gsh.selectedLevel_Prefs == 26 || gsh.selectedLevel_Prefs == 28 || gsh.selectedLevel_Prefs == 33) {
				interactingPanel_Buttons.SetActive (false);
				zombiePlankDetection.SetActive (true);
				for (int j = 0; j < lmhs.zombiesParent_level [zombiesIndex_number].transform.childCount; j++) {
					// AI is turned off while its hunt flags are set and back on afterwards, so its
					// enable-time handling, if any, runs again with the new flags.
					lmhs.zombiesParent_level [zombiesIndex_number].transform.GetChild (j).GetComponent<AI> ().enabled = false;
					lmhs.zombiesParent_level [zombiesIndex_number].transform.GetChild (j).GetComponent<AI> ().huntBaracade = true;
					lmhs.zombiesParent_level [zombiesIndex_number].transform.GetChild (j).GetComponent<AI> ().huntPlayer = true;
					lmhs.zombiesParent_level [zombiesIndex_number].transform.GetChild (j).GetComponent<AI> ().enabled = true;
				}

				objL.changeObjective ();
				objL.currentObjective_Number += 1;
				objL.objectivePopUp ();
				this.gameObject.SetActive (false);
			}
		}
	}
}
