using UnityEngine;

public class SimpleLookAt_Target : MonoBehaviour {
	public Transform target;
	public Transform wolf;
	public bool usingWolf;
	public Gameplay_Script_Handler gsh;


	// Use this for initialization
	void Start() {
		gsh = GameObject.Find("Gameplay_Script").GetComponent<Gameplay_Script_Handler>();

		if (gsh.selectedLevel_Prefs == 9) {
			usingWolf = true;
		}
	}

	// Update is called once per frame
	void Update() {
		if (!usingWolf) {
			transform.LookAt(target);
		}
		if (usingWolf) {
			transform.LookAt(wolf);
		}
	}
}
