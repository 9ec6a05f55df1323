/*
 * Tracks the distance from the player or, on some levels, the wolf to this goal object, shows it
 * on a child text mesh, and runs the level-complete sequence once when it drops under 3 units.
 * Start picks which body is measured and, on most levels, schedules a lookup of the objective
 * canvas. Update then starts either the timed completion coroutine or, on level 36, a fade and a
 * load of the Ending scene. Completion passes control to gsh and lts, then deactivates this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class LevelComplete_Mechs : MonoBehaviour
{
    public GameObject fps_player, levelCompleteStuff, canvasObject, otherCamera, wolf_LevelComplete, levelCompleteFireDisplay, SmokeDisplay,wolf,FadeEffect;
    public float total_distance_Player;
    /// <summary>
    /// once latches the trigger so that Update starts completion only the first time the distance
    /// falls under 3; usingWolf picks which body is measured.
    /// </summary>
    public bool once , usingWolf;
    public Gameplay_Script_Handler gsh;
    public LevelTimer_System lts;
    void Start()
    {
        // On levels 9, 17, 25, 30 and 35 the distance is measured from the wolf instead of the
        // player.
        if (gsh.selectedLevel_Prefs == 9 || gsh.selectedLevel_Prefs == 17 || gsh.selectedLevel_Prefs == 25 || gsh.selectedLevel_Prefs == 30 || gsh.selectedLevel_Prefs == 35)
        {
            usingWolf = true;
        }

        // The lookup is skipped on the wolf levels and on level 36, which leaves canvasObject
        // unchanged; this is why delayedComplete null-checks it.
        if (gsh.selectedLevel_Prefs != 9 && gsh.selectedLevel_Prefs != 17 && gsh.selectedLevel_Prefs != 25 && gsh.selectedLevel_Prefs != 30 && gsh.selectedLevel_Prefs != 35 && gsh.selectedLevel_Prefs != 36)
        {
            StartCoroutine(delayedFind());
        }
    }


    IEnumerator delayedFind()
    {
        // GameObject.Find only sees active objects, so Canvas_Objective must be active two seconds
        // after Start.
        yield return new WaitForSeconds(2);
        canvasObject = GameObject.Find("Canvas_Objective").gameObject;
    }

    void Update()
    {
        if (!usingWolf)
        {
            total_distance_Player = Vector3.Distance(fps_player.transform.position, transform.position);
        }
        if (usingWolf)
        {
            total_distance_Player = Vector3.Distance(wolf.transform.position, transform.position);
        }
        // Shows the distance rounded to whole units, so 12.4 becomes "12 M"; the TextMesh must sit
        // on the first child of the first child.
        transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text = total_distance_Player.ToString("F0") + " M";
        // For example, at 2.6 units the label reads "3 M", but 2.6 < 3 holds, so completion
        // starts.
        if (total_distance_Player < 3 && !once)
        {
            once = true;
            // The level-complete wolf is shown only from level 5 onward.
            if (gsh.selectedLevel_Prefs > 4)
            {
                wolf_LevelComplete.SetActive(true);
            }
            else
            {
                wolf_LevelComplete.SetActive(false);
            }
            levelCompleteFireDisplay.SetActive(true);
            SmokeDisplay.SetActive(false);
            // Level 36 is the last level: it skips the normal completion screen, turns on the fade
            // and leaves for the Ending scene.
            if (gsh.selectedLevel_Prefs != 36)
            {
                StartCoroutine(delayedComplete());
            }
            if (gsh.selectedLevel_Prefs == 36) {
                FadeEffect.SetActive(true);
                StartCoroutine(delayed_FadeComplete());
            }
        }
    }

    IEnumerator delayed_FadeComplete()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("Ending");
    }

    /// <summary>
    /// Unlike the proximity path, this completes at once with no light handling and keeps the
    /// level-complete wolf hidden; delayedComplete_Ambush is an ordinary method, so all of its
    /// teardown finishes within this call.
    /// </summary>
    public void levelComplete_Ambush() {
        wolf_LevelComplete.SetActive(false);
        levelCompleteFireDisplay.SetActive(true);
        SmokeDisplay.SetActive(false);
        delayedComplete_Ambush();
    }
    /// <summary>
    /// Freezes the timer and lighting through lts, then waits: two seconds with otherCamera shown
    /// if the sun is still lit, otherwise 0.1 seconds. It then puts out the sun, shows the
    /// completion UI and hides the player, the wolf and this object. Deactivating this object stops
    /// its coroutines, which is why that is the final step.
    /// </summary>
    IEnumerator delayedComplete()
    {
        gsh.hide_all_game_play_buttons();
        fps_player.GetComponent<FPSPlayer>().crosshairEnabled = false;
        lts.limitTill_now = true;
        lts.toggle_sunlight = true;
        if (canvasObject != null)
        {
            canvasObject.SetActive(false);
        }
        if (lts.directionalLight.GetComponent<Light>().intensity != 0)
        {
            otherCamera.SetActive(true);
            lts.dividingFactor = 0.009f;
            yield return new WaitForSeconds(2);
        }
        else
        {
            otherCamera.SetActive(false);
            yield return new WaitForSeconds(0.1f);
        }
        lts.limitTill_now = false;
        lts.directionalLight.GetComponent<Light>().intensity = 0f;
        otherCamera.SetActive(false);
        levelCompleteStuff.SetActive(true);
        fps_player.transform.root.gameObject.SetActive(false);
        gsh.level_complete_dailoug();
        wolf.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Does the same teardown as the ambush path and also hides the level-complete wolf, with no
    /// delay or light changes.
    /// </summary>
    void delayedComplete_GameComplete()
    {
        gsh.hide_all_game_play_buttons();
        fps_player.GetComponent<FPSPlayer>().crosshairEnabled = false;
        levelCompleteStuff.SetActive(true);
        fps_player.transform.root.gameObject.SetActive(false);
        gsh.level_complete_dailoug();
        wolf.SetActive(false);
        wolf_LevelComplete.SetActive(false);
        gameObject.SetActive(false);
    }
    void delayedComplete_Ambush()
    {
        gsh.hide_all_game_play_buttons();
        fps_player.GetComponent<FPSPlayer>().crosshairEnabled = false;
        levelCompleteStuff.SetActive(true);
        fps_player.transform.root.gameObject.SetActive(false);
        gsh.level_complete_dailoug();
        wolf.SetActive(false);
        gameObject.SetActive(false);
    }

}
