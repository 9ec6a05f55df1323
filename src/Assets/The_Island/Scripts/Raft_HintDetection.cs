/*
 * Watches the player's distance to the raft pole and offers the interaction buttons once they come
 * within range. On interaction it plays the raft-building cut-scene, revealing built pieces one at
 * a time. raftBool_once is raised from elsewhere. Each raise switches on the pole's
 * ObjectiveIndicator and, two seconds later, caches the objective canvas child that
 * InteractionWithRaft hides, so that must happen before the player interacts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Raft_HintDetection : MonoBehaviour
{
    public GameObject fpsPlayer,interactionButtons,cutSceneRaft_Creation,raftBuilding, raftHint, pole,canvasObject;
    public float totalDistance;
    public bool once, raftBool_once;
    public Gameplay_Script_Handler gsh;
    public int childNumber;
    public Objective_levels objL;
    void Start()
    {
        objL = gsh.objL;
    }

    IEnumerator delayedFind() {
        yield return new WaitForSeconds(2);
        canvasObject = GameObject.Find("Canvas_Objective").transform.GetChild(0).gameObject;
    }
    // Update is called once per frame
    void Update()
    {
        totalDistance = Vector3.Distance(fpsPlayer.transform.position, pole.transform.position);
        // A distance of 8 or less, e.g. 7.5 units, shows the buttons; once keeps this from running
        // again while it stays true.
        if (totalDistance <= 8 && !once)
        {
            once = true;
            interactionButtons.SetActive(true);
        }
        if (raftBool_once) {
            raftBool_once = false;
            pole.GetComponent<ObjectiveIndicator>().enabled = true;
            StartCoroutine(delayedFind());
        }
    }

    public void InteractionWithRaft() {
        
        
        gsh.hide_all_game_play_buttons();
        canvasObject.SetActive(false);
        interactionButtons.SetActive(false);
        cutSceneRaft_Creation.SetActive(true);
        StartCoroutine(delayed_RaftBuidling(childNumber));
    }

    /// <summary>
    /// Calls itself every 0.1 s, swapping one child from hint to built per call. With childNumber
    /// starting at 0, children 0 to 93 are swapped and the 95th call, about 9.5 seconds in, takes
    /// the else branch.
    /// </summary>
    IEnumerator delayed_RaftBuidling(int temp) {
        yield return new WaitForSeconds(0.1f);
        if (childNumber < 94)
        {
            raftHint.transform.GetChild(childNumber).gameObject.SetActive(false);
            raftBuilding.transform.GetChild(childNumber).gameObject.SetActive(true);
            childNumber++;
            StartCoroutine(delayed_RaftBuidling(childNumber));
        }
        else {
            raftHint.SetActive(false);
            cutSceneRaft_Creation.SetActive(false);
            gsh.show_all_game_play_buttons();
            gsh.return_back_cave(19);
            // The current objective is ticked before the number is advanced, so the popup then
            // lists the next objective. Deactivating this object comes last and also stops its
            // coroutines.
            objL.changeObjective();
            objL.currentObjective_Number++;
            objL.objectivePopUp();
            this.gameObject.SetActive(false);
        }
    }
}
