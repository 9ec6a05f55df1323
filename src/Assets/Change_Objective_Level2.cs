using UnityEngine;

public class Change_Objective_Level2 : MonoBehaviour {
	public Gameplay_Script_Handler gsh;
	public bool once;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter (Collider col) {
		// Fires only on level 3, and once keeps a second entry from advancing the objective again.
		if (col.transform.tag == "Player" && gsh.selectedLevel_Prefs == 3 && !once) {
			once = true;
			gsh.objL.changeObjective ();
			gsh.objL.currentObjective_Number += 1;
			gsh.objL.objectivePopUp ();
		}
	}
}
