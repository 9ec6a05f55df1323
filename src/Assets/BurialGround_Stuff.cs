/*
 * Plays a cutscene when the player enters this trigger, then advances the level objective. The
 * coroutine hides controls and runs the rescue animation for 6 seconds, then a fade for 2 seconds.
 * It then reveals the buried wolf and updates the objective.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BurialGround_Stuff : MonoBehaviour {
	public GameObject fadeInEffect;
	public GameObject reverseRescueAnimation_GB;
	public GameObject buiredWOlf;
	public GameObject fpsCamera;
	public Gameplay_Script_Handler gsh;
	public Objective_levels objL;
	// Use this for initialization
	void Start () {
		// objL is copied from gsh here, so any value set in the inspector is overwritten.
		objL = gsh.objL;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider col) {
		if (col.transform.tag == "Player") {
			GetComponent<ObjectiveIndicator> ().enabled = false;
			GameObject.Find("Canvas_Objective").transform.GetChild(0).gameObject.SetActive (false);
			StartCoroutine (delayed_TriggerEnter ());
		}
	}
	IEnumerator delayed_TriggerEnter () {
		gsh.hide_all_game_play_buttons ();
		// This assumes the third child of the camera's root holds an InputControl. Sprint is
		// forced released.
		fpsCamera.transform.root.GetChild (2).GetComponent<InputControl> ().sprintButton_Up ();
		reverseRescueAnimation_GB.SetActive (true);
		GetComponent<MeshRenderer> ().enabled = false;
		yield return new WaitForSeconds (6);
		fadeInEffect.SetActive (true);
		yield return new WaitForSeconds (2);
		reverseRescueAnimation_GB.SetActive (false);
		fadeInEffect.SetActive (false);
		buiredWOlf.SetActive (true);
		gsh.return_back_cave (31);

		// changeObjective runs before the number is incremented.
		objL.changeObjective ();
		objL.currentObjective_Number++;

		objL.objectivePopUp ();
		gsh.show_all_game_play_buttons ();
		fpsCamera.transform.LookAt (buiredWOlf.transform.position);
		// Deactivating this object ends the trigger after the sequence.
		this.gameObject.SetActive (false);
	}
}
