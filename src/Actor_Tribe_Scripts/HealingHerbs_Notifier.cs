/*
 * Shows the herb interaction buttons the first time the player comes within 4 units. Pressing the
 * herb button hides the gameplay UI for three seconds, then advances the objective and calls
 * return_back_cave(21). Start copies objL from gsh, so gsh must be assigned before this component
 * starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HealingHerbs_Notifier : MonoBehaviour
{

    public GameObject fpsPlayer;
    public GameObject interactionButtons;
    public GameObject canvasObject;
    public float totalDistance;
    public bool once;
    public Gameplay_Script_Handler gsh;
    public Objective_levels objL;


    // Use this for initialization
    void Start()
    {
        objL = gsh.objL;
        StartCoroutine(delayedFind());
    }

    IEnumerator delayedFind()
    {
        yield return new WaitForSeconds(2);
        // Filled two seconds after Start from the first child of the object named
        // Canvas_Objective; delayed_herbs_Show deactivates it, so it relies on this having run.
        canvasObject = GameObject.Find("Canvas_Objective").transform.GetChild(0).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        totalDistance = Vector3.Distance(fpsPlayer.transform.position, transform.position);

        if (totalDistance < 4 && once == false)
        {
            // once latches after the first approach, so walking away and back does not show the
            // buttons again.
            once = true;
            interactionButtons.SetActive(true);
        }

    }

    public void interactionButton_Herbs()
    {
        StartCoroutine(delayed_herbs_Show());

    }

    IEnumerator delayed_herbs_Show()
    {
        interactionButtons.SetActive(false);
        gsh.hide_all_game_play_buttons();
        canvasObject.SetActive(false);

        yield return new WaitForSeconds(3);
        gsh.show_all_game_play_buttons();
        objL.changeObjective();
        objL.currentObjective_Number ++;
        objL.objectivePopUp();
        gsh.return_back_cave(21);
    }
}
