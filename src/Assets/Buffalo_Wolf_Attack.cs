/*
 * Moves a buffalo around the child transforms of waypointLength with a NavMeshAgent. At each stop
 * it walks, idles and runs again over four seconds. A controllable wolf attacking inside its
 * trigger shrinks a health bar, and a final hit sets gotKilled. Update then runs killingMechs
 * once, which stops the patrol, applies the level 9 or level 30 objective changes, and four
 * seconds later hides the children and spawns meat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Buffalo_Wolf_Attack : MonoBehaviour {
	public Transform[] wayPoints;
	public GameObject waypointLength;
	public GameObject wolf;
	public GameObject health_live_bar;
	public GameObject meatSpawn;
	public int currentWaypoint;
	public UnityEngine.AI.NavMeshAgent agent;
	public bool once;
	public bool pingPong;
	public bool gotAttacked;
	public bool gotKilled;
	public bool onceAttack;
	public bool killedOnce;
	public float distanceLeft;
	public Objective_levels objL;
	/// <summary>
	/// Holds the pause coroutine so that killingMechs can stop it mid-pause.
	/// </summary>
	Coroutine movementPause;
	// Use this for initialization
	void Start () {
		agent = GetComponent<UnityEngine.AI.NavMeshAgent> ();
		GetComponent<Animation> ().Play ("run2");
		// Waypoints Finding Stuff
		wayPoints = new Transform[waypointLength.transform.childCount];
		for (int i = 0; i < waypointLength.transform.childCount; i++) {
			wayPoints [i] = waypointLength.transform.GetChild (i).transform;
		}
	}

	// Update is called once per frame
	void Update () {
		if (!gotKilled) {
			distanceLeft = Vector3.Distance (wayPoints [currentWaypoint].position, transform.position);
			// Within 4 units counts as arrived. `once` keeps the pause from starting again each
			// frame until the next waypoint is over 4 units away.
			if (distanceLeft > 4) {
				once = false;
				agent.SetDestination (wayPoints [currentWaypoint].position);
				agent.Resume ();
			} else {
				if (!once) {
					once = true;
					movementPause = StartCoroutine (delayed_MovementPause ());
				}
			}
		} else if (gotKilled && !killedOnce) {
			killedOnce = true;
			killingMechs ();
		}
	}

	IEnumerator delayed_MovementPause () {
		// If the buffalo was attacked or killed, the slow walk and idle are skipped and it moves
		// on to the next waypoint at once.
		if (!gotAttacked && !gotKilled) {
			agent.speed -= 2;
			GetComponent<Animation> ().Play ("walk2");
			yield return new WaitForSeconds (2);

			GetComponent<Animation> ().Play ("idle2");
			yield return new WaitForSeconds (2);

			GetComponent<Animation> ().Play ("run2");
			agent.speed += 2;
		}
		if (wayPoints.Length >= currentWaypoint) {
			currentWaypoint += 1;
		}
		// Wrap trace: with 3 waypoints, index 2 becomes 3, which equals Length, so it resets to 0.
		if (wayPoints.Length == currentWaypoint) {
			currentWaypoint = 0;
		}
	}

	void OnTriggerStay (Collider col) {
		if (col.transform.root.tag == "Controllable Wolf") {
			wolf = col.transform.root.gameObject;
			// onceAttack limits hits to one every 2 seconds; delayed_AttackNow clears it.
			if (wolf.GetComponent<Wolf_Mech_Controls> ().attackButton && !onceAttack) {
				onceAttack = true;
				gotAttacked = true;
				StartCoroutine (delayed_AttackNow ());
				// Each hit takes 0.66 off the z scale while z is above 0.05. For a z of 1, the
				// scale goes 1 to 0.34 to -0.32, and the third hit kills.
				if (health_live_bar.transform.localScale.z >  0.05f) {
					health_live_bar.transform.localScale = new Vector3(health_live_bar.transform.localScale.x , health_live_bar.transform.localScale.y , health_live_bar.transform.localScale.z - 0.66f);
				} else {
					gotKilled = true;
					// Turning off both colliders stops further trigger hits after death.
					GetComponent<SphereCollider> ().enabled = false;
					GetComponent<BoxCollider> ().enabled = false;

				}
			}
		}
	}
	public void killingMechs () {
		GetComponent<Animation> ().Play ("die");
		if (movementPause != null)
			StopCoroutine (movementPause);
		agent.Stop ();
		if (objL.gsh.selectedLevel_Prefs == 9) {
			objL.changeObjective ();
			objL.currentObjective_Number++;
			objL.objectivePopUp ();
		}

		if (objL.gsh.selectedLevel_Prefs == 30) {
			objL.gsh.totalBuffalo_killed++;
			objL.changeWolf_ObjectiveArrow ();
		}
		// On level 30, the second kill calls changeWolf_ObjectiveArrow twice: once above and once
		// here.
		if (objL.gsh.selectedLevel_Prefs == 30 && objL.gsh.totalBuffalo_killed == 2) {
			objL.changeWolf_ObjectiveArrow ();

		}
		StartCoroutine (delayed_meatSpawn());
	}
	IEnumerator delayed_AttackNow () {
		yield return new WaitForSeconds (2);
		onceAttack = false;
	}
	IEnumerator delayed_meatSpawn () {
		yield return new WaitForSeconds (4);
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (false);
		}
		// The meat appears 2 units above the buffalo with its rotation.
		Instantiate (meatSpawn , new Vector3(transform.position.x , transform.position.y + 2 , transform.position.z) , transform.rotation);
		if (objL.gsh.selectedLevel_Prefs == 9) {
			objL.changeWolf_ObjectiveArrow ();
		}
	}
}
