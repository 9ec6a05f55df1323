/*
 * Offers a skip button on level 1 once its cutscene has been seen before. When the animation event
 * fires, it waits briefly, opens the objective dialogue, marks the cutscene as seen and hides the
 * button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Aniamtion_Completion_Event : MonoBehaviour {
	public Gameplay_Script_Handler gsh;
	public GameObject skipButton;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("cutScene_level1") == 1 && gsh.selectedLevel_Prefs == 1) {
			skipButton.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Aniamtion_Completed_Event () {
		StartCoroutine (delayed_AnimationEvent ());
	}

	IEnumerator delayed_AnimationEvent () {
		yield return new WaitForSeconds (0.1f);
		gsh.display_objective_dailoug ();
		if (gsh.selectedLevel_Prefs == 1){
			// This saved flag is what makes Start show the skip button the next time level 1
			// loads.
			PlayerPrefs.SetInt ("cutScene_level1" , 1);
		}
		skipButton.SetActive(false);
	}
}
