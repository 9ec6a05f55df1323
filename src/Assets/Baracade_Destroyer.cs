/*
 * Breaks a barricade in three timed stages after something tagged Flesh enters this trigger, then
 * sends the zombies after the player. The once flag stops later entries from starting a second
 * coroutine. Every 10 seconds one wooden panel is hidden and broken wood is spawned at its
 * position and rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Baracade_Destroyer : MonoBehaviour {
	public Gameplay_Script_Handler gsh;
	public GameObject brokenWood;
	public GameObject zombies;
	public GameObject[] woodenPanel;
	bool once;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter (Collider col) {
		if (col.transform.tag == "Flesh" && !once) {
			once = true;
			StartCoroutine (delayed_woodenFalse ());
		}
	}

	IEnumerator delayed_woodenFalse () {
		yield return new WaitForSeconds (10.0f);
		woodenPanel [0].SetActive (false);
		Instantiate (brokenWood , woodenPanel[0].transform.position , woodenPanel[0].transform.rotation);
		yield return new WaitForSeconds (10.0f);
		woodenPanel [1].SetActive (false);
		Instantiate (brokenWood , woodenPanel[1].transform.position , woodenPanel[1].transform.rotation);
		yield return new WaitForSeconds (10.0f);
		woodenPanel [2].SetActive (false);
		Instantiate (brokenWood , woodenPanel[2].transform.position , woodenPanel[2].transform.rotation);
		// This runs 30 seconds after the trigger. Each child of zombies must carry an AI
		// component.
		for (int k = 0; k< zombies.transform.childCount; k++) {
			// The AI is disabled and re-enabled around the switch from barricade targeting to
			// player targeting.
			zombies.transform.GetChild (k).GetComponent<AI> ().enabled = false;
			zombies.transform.GetChild (k).GetComponent<AI> ().huntBaracade = false;
			zombies.transform.GetChild (k).GetComponent<AI> ().huntPlayer = true;
			zombies.transform.GetChild (k).GetComponent<AI> ().enabled = true;
		}

		// This comes after the loop because deactivating the object also halts this coroutine.
		this.gameObject.SetActive (false);
	}
}
