/*
 * Lets the player confront a zombie on a spline path. In range, the button appears unless the
 * zombie was already interacted with or disabled. Pressing it stops splineMove, hides the
 * objective panel and plays a scream, and the zombie faces the player while its crazy clip runs.
 * It then plays die, restores the UI, advances the objective and calls return_back_cave(5).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;
using SWS;


public class InteractWith_Zombie: MonoBehaviour
{


    public GameObject fpsPlayer;
    public GameObject interactButton;
    public float totalDistance;
    public bool interacted;
    public bool disable;
    public Gameplay_Script_Handler gsh;
    public Objective_levels objL;

    void Start() {
        objL = gsh.objL;
    }
    void Update()
    {

        totalDistance = Vector3.Distance(fpsPlayer.transform.position, transform.position);
        if (totalDistance < 4 && interacted == false && disable == false)
        {
            interactButton.SetActive(true);
        }
        // The LookAt turning lasts only while interacted is true, which covers the crazy clip.
        if (interacted == true)
            transform.LookAt(fpsPlayer.transform);

    }




    public void interactwithZombie_Button_Mechs()
    {

        interacted = true;
        gsh.hide_all_game_play_buttons();
        gsh.zombieScream.Play();
        interactButton.SetActive(false);
        gameObject.GetComponent<splineMove>().Stop();
        GameObject.Find("Canvas_Objective").transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(delayedAnimation_Initailize());
    }

    IEnumerator delayedAnimation_Initailize()
    {
        GetComponent<Animation>().Play("crazy");

        // Waits the full length of the crazy clip, so die starts only after it finishes.
        yield return new WaitForSeconds(GetComponent<Animation>().GetClip("crazy").length);
        // Clearing interacted stops the turning, and setting disable keeps the button hidden for
        // good, since Update checks both flags.
        interacted = false;
        disable = true;

        GetComponent<Animation>().Play("die");
        gsh.show_all_game_play_buttons();
        objL.changeObjective();
        objL.currentObjective_Number ++;
        objL.objectivePopUp();
        gsh.zombieDied.Play();
        gsh.return_back_cave(5);
        gsh.thatDoesNotSeem.Play();

    }
}
