/*
 * When the player enters this trigger, the next objective is activated if one is set, and the
 * trigger deactivates itself. An object named "Final" instead hides its own mesh and collider,
 * disables CameraKick, and for 2 seconds makes Update turn lockCamera toward lookAt_Objective
 * before it restores the kick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawn_Next_HintArea : MonoBehaviour {

	public GameObject nextObjective;
	public GameObject lookAt_Objective;
	public GameObject lockCamera;
	public bool once;


	// Update is called once per frame
	void Update() {

		if (once) {
			lockCamera.transform.LookAt(lookAt_Objective.transform);
		}
	}

	void OnTriggerEnter(Collider col) {
		if (col.transform.tag.Equals("Player")) {
			if (nextObjective != null) {
				nextObjective.SetActive(true);
			}
			if (gameObject.name.Equals("Final")) {
				once = true;
				StartCoroutine(delayed_levelObjective());
			} else {
				gameObject.SetActive(false);
			}
		}
	}

	IEnumerator delayed_levelObjective() {
		lockCamera.transform.GetChild(0).GetComponent<CameraKick>().enabled = false;
		GetComponent<MeshRenderer>().enabled = false;
		GetComponent<BoxCollider>().enabled = false;
		once = true;

		yield return new WaitForSeconds(2);
		lockCamera.transform.GetChild(0).GetComponent<CameraKick>().enabled = true;
		// Clearing the flag ends the look-at before the object deactivates.
		once = false;
		gameObject.SetActive(false);
	}
}
