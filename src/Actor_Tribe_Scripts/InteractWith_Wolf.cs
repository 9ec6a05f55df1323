/*
 * Runs a wolf cutscene. While the player is within 4 units and has not interacted, the button is
 * enabled every frame. Pressing it plays the howl, switches to the cutscene camera and places
 * spawnPlayer at spawnPlayerArea. Ten seconds later it places the wolf helper, restores the UI,
 * calls return_back_cave(4), shows textToDisplay, advances the objective and deactivates this
 * wolf.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;

public class InteractWith_Wolf : MonoBehaviour {



    public GameObject fps_Player;
    public GameObject interactionButton;

    public GameObject cut_Scene_Camera;

    public GameObject spawnPlayerArea;
    public GameObject spawnPlayer;
    public GameObject wolfHelper;
    public GameObject wolfHelper_Spawn;


    public float totalDistance;
    public bool interacted;
    public Gameplay_Script_Handler gsh;

    public string textToDisplay;
    public Objective_levels objL;

    // Use this for initialization
    void Start() {
        objL = gsh.objL;
    }


    // Update is called once per frame
    void Update() {

        totalDistance = Vector3.Distance(fps_Player.transform.position, transform.position);

        // There is no one-shot latch here, so the button is re-enabled every frame in range until
        // interacted is set.
        if (totalDistance < 4 && interacted == false)
        {
            interactionButton.SetActive(true);
        }




    }



    public void interaction_Button_Mechs() {


        interacted = true;
        gsh.hide_all_game_play_buttons();

        gsh.smc.wolfPlaying();

        gameObject.GetComponent<Animation>().Play("Howling");

        interactionButton.SetActive(false);

        cut_Scene_Camera.SetActive(true);

        spawnPlayer.SetActive(true);
        // Position and rotation are copied axis by axis, giving spawnPlayer the area's world pose.
        // For example, an area at (1,0,5) with yaw 90 puts spawnPlayer at (1,0,5) facing yaw 90.
        spawnPlayer.transform.position = new Vector3(spawnPlayerArea.transform.position.x, spawnPlayerArea.transform.position.y, spawnPlayerArea.transform.position.z);
        spawnPlayer.transform.eulerAngles = new Vector3(spawnPlayerArea.transform.eulerAngles.x, spawnPlayerArea.transform.eulerAngles.y, spawnPlayerArea.transform.eulerAngles.z);

        StartCoroutine(delayed_wolfAnimation());
 

    }

    IEnumerator delayed_wolfAnimation()
    {
        // Ten seconds is fixed and independent of the Howling clip length; the cutscene camera
        // stays active for that whole time.
        yield return new WaitForSeconds(10);
        wolfHelper.SetActive(true);

        wolfHelper.transform.position = new Vector3(wolfHelper_Spawn.transform.position.x, wolfHelper_Spawn.transform.position.y, wolfHelper_Spawn.transform.position.z);

        cut_Scene_Camera.SetActive(false);
        gsh.show_all_game_play_buttons();

        gsh.return_back_cave(4);

        spawnPlayer.SetActive(false);

        gsh.displayHelpText(textToDisplay);
        objL.changeObjective();
        objL.currentObjective_Number++;
        objL.objectivePopUp();

        // Deactivating this object stops its Update, so the distance check and button reactivation
        // end here.
        gameObject.SetActive(false);
    }


}
