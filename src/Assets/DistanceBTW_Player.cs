/*
 * Each frame, measures the distance from the player to this object. The first time it drops below
 * 13 units, the camera turns toward the object and gsh's getAwayFromHim plays.
 */
using UnityEngine;

public class DistanceBTW_Player : MonoBehaviour {
	public GameObject fps_Player;
	public GameObject fpsCamera;
	public float totalDistance;
	public bool once;
	public Gameplay_Script_Handler gsh;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		totalDistance = Vector3.Distance (fps_Player.transform.position, transform.position);
		// once keeps this a single event while the player stays close.
		if (totalDistance < 13 && !once) {
			once = true;
			fpsCamera.transform.LookAt (this.gameObject.transform.position);
			gsh.getAwayFromHim.Play ();
		}
	}


}
