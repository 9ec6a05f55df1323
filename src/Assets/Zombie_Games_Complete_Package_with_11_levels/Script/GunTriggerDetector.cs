/*
 * Activates the parent's WeaponsCamera_LookAtMover pick-up button whenever any collider enters
 * this trigger.
 */
using UnityEngine;

public class GunTriggerDetector : MonoBehaviour
{
	void OnTriggerEnter(Collider col)
	{
		transform.parent.GetComponent <WeaponsCamera_LookAtMover> ().pickUp_button.SetActive (true);
	}
}
