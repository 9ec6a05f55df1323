using UnityEngine;

public class WolfObjective_LookAt : MonoBehaviour {
	public Transform target;

	// Update is called once per frame
	void Update () {
		if (target != null) {
			transform.LookAt (target);
		}
	}
}
