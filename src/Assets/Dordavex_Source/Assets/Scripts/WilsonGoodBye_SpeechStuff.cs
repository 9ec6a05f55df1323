/*
 * The first time the player comes within 3 units, an interact button appears. Pressing it plays
 * speech, hides the gameplay buttons, turns the camera toward this object and starts a 21-second
 * timed sequence that ends by restoring the buttons and advancing the objective.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WilsonGoodBye_SpeechStuff : MonoBehaviour {

    public GameObject fpsPlayer, interactButton, fpsCamera, fadeEffect, leveCompleteStuff;
    public Gameplay_Script_Handler gsh;
    public bool once;
    public float totalDistance;

    void Start()
    {
        
            
    } 

	// Update is called once per frame
	void Update () {
        totalDistance = Vector3.Distance(fpsPlayer.transform.position, transform.position);
        // once keeps the button from being shown again, and the button is not hidden if the player
        // walks away.
        if(totalDistance < 3f && once == false)
        {
            once = true;
            interactButton.SetActive(true);
        }
	}

    public void interact_Button()
    {
        gsh.speech.Play();
        interactButton.SetActive(false);
        gsh.hide_all_game_play_buttons();
        fpsCamera.transform.LookAt(transform.position);
        StartCoroutine(delayedFadeEffect());
    }


   IEnumerator delayedFadeEffect()
    {
        GameObject.Find("Canvas_Objective").gameObject.transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(15);
        fadeEffect.SetActive(true);
        yield return new WaitForSeconds(5);
        fadeEffect.SetActive(false);
        // A speed of -1 plays the fade backwards, and reactivating the object restarts it.
        fadeEffect.GetComponent<Animator>().speed = -1;
        fadeEffect.SetActive(true);
        leveCompleteStuff.SetActive(true);
        yield return new WaitForSeconds(1);
        fadeEffect.SetActive(false);
        gsh.show_all_game_play_buttons();
        gsh.goBackHome.Play();
        gsh.objL.changeObjective();
        gsh.objL.currentObjective_Number += 1;
        gsh.objL.objectivePopUp();
    }

}
