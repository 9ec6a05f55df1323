using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks the wood, can and apple totals for the level in gsh.selectedLevel_Prefs and runs that
/// level's objective change once its targets are met. Each setter replaces the stored total rather
/// than adding to it.
/// </summary>
public class Resource_Management_System : MonoBehaviour {
	public int totalWood_User;
	public int totalCans_Used;
	public int totalApples_Used;
	public bool waterFull;
	public bool foodFull;
	public bool wolfSpawned;
	public Gameplay_Script_Handler gsh;
	public GameObject treeObjective;
	public GameObject wolf;
	public GameObject zombieInteract;
	public GameObject fpsCamera;
	public GameObject zombies_12;
	public GameObject wilsonGrave;
	public int treesTakenDown;
	public bool interactedWith_Zombie;
	public bool lookAtZombies;
	public FPSPlayer fpsPlayer;
	public Raft_HintDetection rfts;
	public Level_Mech_Handler_Script lmhs;
	public Objective_levels objL;

	//Use this for initialization
	void Start() {
		// Only level 4 shows the tree counter from the start. The lumber levels show it once water
		// and food are both full.
		if (gsh.selectedLevel_Prefs == 4) {
			/*Enable tree objective and do nothing else*/
			treeObjective.SetActive(true);
			treeObjective.transform.GetChild(0).GetComponent<Text>().text = "Trees Taken Down = " + treesTakenDown + " / 5";
		}
	}

	// Update is called once per frame
	void Update() {
		// LookAt is re-applied every frame while a flag is set, so the camera stays on the target
		// until a coroutine clears the flag. That is 3 seconds for the zombie interaction and 2
		// seconds for the level 12 zombies.
		if (interactedWith_Zombie) {
			fpsCamera.transform.LookAt(zombieInteract.transform.GetChild(0).transform);
		}

		if (lookAtZombies) {
			fpsCamera.transform.LookAt(zombies_12.transform.GetChild(0).transform);
		}
	}

	public void setTotalWood_User(int temp) {
		totalWood_User = temp;
		// Only one wood branch can run per call, because level 4 is not in the lumber list below.
		// In both branches a tree is counted each time the new total is even. With one wood per
		// call, totals 2, 4, 6, 8 and 10 give trees 1 to 5. A total that jumps past an even number
		// adds no tree.
		if (gsh.selectedLevel_Prefs == 4) {
			/*Track how many trees user has taken down*/
			if (totalWood_User % 2 == 0) {
				treesTakenDown++;
				treeObjective.transform.GetChild(0).GetComponent<Text>().text = "Trees Taken Down = " + treesTakenDown + " / 5";
			}
			/*If trees is equal to 5, change objective and return back to cave*/
			if (treesTakenDown == 5) {
				treeObjective.SetActive(false);

				// Every handler calls objL in this order: change the objective, advance
				// currentObjective_Number, then show the popup.
				objL.changeObjective();
				objL.currentObjective_Number++;
				objL.objectivePopUp();

				gsh.return_back_cave(3);
			}
		}

		/*Events while getting lumber for<level 10 11 12 14 15 16 20 >*/
		if (gsh.selectedLevel_Prefs == 10 || gsh.selectedLevel_Prefs == 11 || gsh.selectedLevel_Prefs == 12 ||
			gsh.selectedLevel_Prefs == 14 || gsh.selectedLevel_Prefs == 15 || gsh.selectedLevel_Prefs == 16 ||
			gsh.selectedLevel_Prefs == 20) {

			/*Track how many trees user has taken down*/
			if (totalWood_User % 2 == 0) {
				treesTakenDown++;
				treeObjective.transform.GetChild(0).GetComponent<Text>().text = "Trees Taken Down = " + treesTakenDown + " / 5";
			}
			/*If trees is equal to 5, change objective and return back to cave*/
			if (treesTakenDown == 5) {
				/*Level 10 */
				if (gsh.selectedLevel_Prefs == 10) {
					treeObjective.SetActive(false);

					objL.changeObjective();
					objL.currentObjective_Number++;
					objL.objectivePopUp();

					gsh.return_back_cave(9);
				}
				/*Level 11 */
				else if (gsh.selectedLevel_Prefs == 11) {
					treeObjective.SetActive(false);

					objL.changeObjective();
					objL.currentObjective_Number++;
					objL.objectivePopUp();

					gsh.simpleRTC(1);
				}
				/*Level 12 */
				else if (gsh.selectedLevel_Prefs == 12) {
					treeObjective.SetActive(false);
					// Level 12 does not change the objective here. It shows the zombies and holds
					// the camera on them for 2 seconds.
					zombies_12.SetActive(true);
					lookAtZombies = true;

					StartCoroutine(delayedResponse());
				}
				/*Level 14  */
				else if (gsh.selectedLevel_Prefs == 14) {
					treeObjective.SetActive(false);
					objL.changeObjective();
					objL.currentObjective_Number++;
					objL.objectivePopUp();
					gsh.return_back_cave(13);
				}
				/*Level 15  */
				else if (gsh.selectedLevel_Prefs == 15) {
					treeObjective.SetActive(false);
					objL.changeObjective();
					objL.currentObjective_Number++;
					objL.objectivePopUp();
					gsh.return_back_cave(14);
				}
				/*Level 16  */
				else if (gsh.selectedLevel_Prefs == 16) {
					treeObjective.SetActive(false);
					objL.changeObjective();
					objL.currentObjective_Number++;
					objL.objectivePopUp();
					gsh.return_back_cave(15);
				}
				/*Level 20  */
				else if (gsh.selectedLevel_Prefs == 20) {
					treeObjective.SetActive(false);
					objL.changeObjective();
					objL.currentObjective_Number++;
					objL.objectivePopUp();
					rfts.raftBool_once = true;
					gsh.buildRaft.Play();
				}

			}
		}
	}

	IEnumerator delayedResponse() {
		// WaitForSeconds runs on scaled time, so while timeScale is 0 the flag stays set and the
		// camera stays locked.
		yield return new WaitForSeconds(2);
		lookAtZombies = false;
	}

	public int getTotalWood_User() {
		return totalWood_User;
	}

	public void saveData_Wood() {
		PlayerPrefs.SetInt("total_wood", totalWood_User);
	}
	public int loadData_Wood() {
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so with no saved data the
		// wood total starts at 0.
		totalWood_User = PlayerPrefs.GetInt("total_wood");
		return totalWood_User;
	}


	public void UpdateCans_Used(int Can_No) {
		// A total below 3, or a level missing from the list, sets waterFull back to false. A later
		// lower count therefore undoes a completed water target.
		totalCans_Used = Can_No;
		/*Change condition along with the levels*/
		if (totalCans_Used >= 3) {
			// The water levels match the food levels except level 9, which only needs food.
			if (gsh.selectedLevel_Prefs == 2 || gsh.selectedLevel_Prefs == 5 || gsh.selectedLevel_Prefs == 6 ||
				gsh.selectedLevel_Prefs == 7 || gsh.selectedLevel_Prefs == 10 || gsh.selectedLevel_Prefs == 11 ||
				gsh.selectedLevel_Prefs == 12 || gsh.selectedLevel_Prefs == 14 || gsh.selectedLevel_Prefs == 15 ||
				gsh.selectedLevel_Prefs == 16 || gsh.selectedLevel_Prefs == 18 || gsh.selectedLevel_Prefs == 20 ||
				gsh.selectedLevel_Prefs == 22 || gsh.selectedLevel_Prefs == 23 || gsh.selectedLevel_Prefs == 24 || gsh.selectedLevel_Prefs == 26 ||
				gsh.selectedLevel_Prefs == 33 || gsh.selectedLevel_Prefs == 34) {
				waterFull = true;
			} else {
				waterFull = false;
			}

		} else {
			waterFull = false;
		}

		/*Level 02: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 2) {
			// These level handlers are repeated in UpdateFood_Used, so the transition fires from
			// whichever of the two targets is met last.
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.return_back_cave(1);
		}

		/*Level 18: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 18) {
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.return_back_cave(18);
		}

		/*Level 22: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 22) {
			gsh.healingHerb_enabled();

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();

			gsh.healingHerb_VoiceOver.Play();
			fpsCamera.transform.LookAt(gsh.healingHerb.transform.position);
		}
		/*Level 23: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 23) {
			lmhs.spawnBuffalo_Function();

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();

			fpsCamera.transform.LookAt(lmhs.buffalo.transform.position);
		}
		/*Level 24: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 24) {
			/*Spawn all zombies !*/
			lmhs.SpawnZombies(3, 0);
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();

			fpsCamera.transform.LookAt(lmhs.zombiesParent_level[3].transform.GetChild(0).transform.position);
		}

		/*Level 05: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 5 && !wolfSpawned) {
			// wolfSpawned limits the wolf reveal to one run, even if cans or apples are updated
			// again after both targets are full. The matching handler in UpdateFood_Used checks
			// the same flag.
			wolfSpawned = true;
			wolf.SetActive(true);

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();

			gsh.wolfHelp.Play();
			fpsCamera.transform.LookAt(wolf.transform.position);
		}
		/*Level 06: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 6) {
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			zombieInteract.SetActive(true);
			gsh.guyGoingThere.Play();
			StartCoroutine(zombieInteracted());
		}
		/*Level 07: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 7) {
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.simpleRTC(0);
		}
		/*Level 26: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 26) {
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.simpleRTC(2);
		}
		/*Level 33: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 33) {
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.simpleRTC(3);
		}
		/*Level 34: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 34) {
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			wilsonGrave.GetComponent<WilsonGoodBye_SpeechStuff>().enabled = true;
			wilsonGrave.GetComponent<ObjectiveIndicator>().enabled = true;
		}

		/*Back to back : collection of three items done*/
		if (waterFull && foodFull) {
			/*If you are level 10 11 12 14 15 16 20*/
			if (gsh.selectedLevel_Prefs == 10 || gsh.selectedLevel_Prefs == 11 || gsh.selectedLevel_Prefs == 12 ||
			gsh.selectedLevel_Prefs == 14 || gsh.selectedLevel_Prefs == 15 || gsh.selectedLevel_Prefs == 16 ||
			gsh.selectedLevel_Prefs == 20) {
				/*Desative stats again*/
				fpsPlayer.usePlayerHunger = false;
				fpsPlayer.usePlayerThirst = false;
				fpsPlayer.hungerInterval = 0;
				fpsPlayer.thirstInterval = 0;
				// On a lumber level, meeting water and food does not end the level. Hunger and
				// thirst are switched off, their panel is hidden and the tree objective is shown.
				// setTotalWood_User then finishes the level at five trees.
				gsh.hungerThirstStats.SetActive(false);
				treeObjective.SetActive(true);

				objL.changeObjective();
				objL.currentObjective_Number++;
				objL.objectivePopUp();
				// The text is set after the object is activated and shows the trees counted so
				// far.
				treeObjective.transform.GetChild(0).GetComponent<Text>().text = "Trees Taken Down = " + treesTakenDown + " / 5";
			}
		}
	}

	public void UpdateFood_Used(int apple_No) {
		totalApples_Used = apple_No;
		/*Change condition along with the levels*/
		if (totalApples_Used >= 3) {
			// Level 9 is in this list but not in the water list, so its handler below tests
			// foodFull alone.
			if (gsh.selectedLevel_Prefs == 2 || gsh.selectedLevel_Prefs == 5 || gsh.selectedLevel_Prefs == 6 ||
				gsh.selectedLevel_Prefs == 7 || gsh.selectedLevel_Prefs == 9 || gsh.selectedLevel_Prefs == 10 ||
				gsh.selectedLevel_Prefs == 11 || gsh.selectedLevel_Prefs == 12 || gsh.selectedLevel_Prefs == 14 ||
				gsh.selectedLevel_Prefs == 15 || gsh.selectedLevel_Prefs == 16 || gsh.selectedLevel_Prefs == 18 || gsh.selectedLevel_Prefs == 20 ||
				gsh.selectedLevel_Prefs == 22 || gsh.selectedLevel_Prefs == 23 || gsh.selectedLevel_Prefs == 24 ||
				gsh.selectedLevel_Prefs == 26 || gsh.selectedLevel_Prefs == 33 || gsh.selectedLevel_Prefs == 34) {
				foodFull = true;
			} else {
				foodFull = false;
			}
		} else {
			foodFull = false;
		}

		/*Level 02: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 2) {
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.return_back_cave(1);
		}
		/*Level 09: apple collection done */
		if (foodFull && gsh.selectedLevel_Prefs == 9) {
			// Level 9 completes on apples alone and updates the wolf objective arrow before the
			// popup is shown.
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.changeWolf_ObjectiveArrow();
			objL.objectivePopUp();
			gsh.return_back_cave(8);
		}
		/*Level 18: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 18) {
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.return_back_cave(18);
		}
		/*Level 23: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 23) {
			lmhs.spawnBuffalo_Function();

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			fpsCamera.transform.LookAt(lmhs.buffalo.transform.position);
		}
		/*Level 34: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 34) {
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			wilsonGrave.GetComponent<WilsonGoodBye_SpeechStuff>().enabled = true;
			wilsonGrave.GetComponent<ObjectiveIndicator>().enabled = true;
		}
		/*Level 24: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 24) {
			/*Spawn all zombies !*/
			lmhs.SpawnZombies(3, 0);
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();

			fpsCamera.transform.LookAt(lmhs.zombiesParent_level[3].transform.GetChild(0).transform.position);
		}
		/*Level 22: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 22) {

			gsh.healingHerb_enabled();

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();

			gsh.healingHerb_VoiceOver.Play();
			fpsCamera.transform.LookAt(gsh.healingHerb.transform.position);
		}
		/*Level 26: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 26) {
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.simpleRTC(2);
		}
		/*Level 33: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 33) {
			/*Desative stats again*/
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.simpleRTC(3);
		}


		/*Level 05: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 5 && !wolfSpawned) {
			wolfSpawned = true;
			wolf.SetActive(true);
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.wolfHelp.Play();
			fpsCamera.transform.LookAt(wolf.transform.position);
		}
		/*Level 06: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 6) {
			zombieInteract.SetActive(true);

			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.guyGoingThere.Play();
			StartCoroutine(zombieInteracted());
		}
		/*Level 07: apple collection done and water collection done back to back */
		if (waterFull && foodFull && gsh.selectedLevel_Prefs == 7) {
			fpsPlayer.usePlayerHunger = false;
			fpsPlayer.usePlayerThirst = false;
			fpsPlayer.hungerInterval = 0;
			fpsPlayer.thirstInterval = 0;
			objL.changeObjective();
			objL.currentObjective_Number++;
			objL.objectivePopUp();
			gsh.simpleRTC(0);
		}

		/*Back to back : collection of three items done*/
		if (waterFull && foodFull) {
			/*If you are level 10 11 12 14 15 16 20*/
			if (gsh.selectedLevel_Prefs == 10 || gsh.selectedLevel_Prefs == 11 || gsh.selectedLevel_Prefs == 12 ||
			gsh.selectedLevel_Prefs == 14 || gsh.selectedLevel_Prefs == 15 || gsh.selectedLevel_Prefs == 16 ||
			gsh.selectedLevel_Prefs == 20) {
				/*Desative stats again*/
				fpsPlayer.usePlayerHunger = false;
				fpsPlayer.usePlayerThirst = false;
				fpsPlayer.hungerInterval = 0;
				fpsPlayer.thirstInterval = 0;
				gsh.hungerThirstStats.SetActive(false);
				treeObjective.SetActive(true);

				objL.changeObjective();
				objL.currentObjective_Number++;
				objL.objectivePopUp();
				treeObjective.transform.GetChild(0).GetComponent<Text>().text = "Trees Taken Down = " + treesTakenDown + " / 5";
			}
		}
	}

	IEnumerator zombieInteracted() {
		interactedWith_Zombie = true;
		// Scaled time, as in delayedResponse; a paused game keeps interactedWith_Zombie true.
		yield return new WaitForSeconds(3);
		interactedWith_Zombie = false;
	}

}
