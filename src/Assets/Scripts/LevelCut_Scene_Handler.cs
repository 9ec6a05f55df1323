/*
 * Checks whether the selected level has an opening cutscene and plays the level 1 cutscene: an
 * animated object and a camera are placed at preset transforms, and the voice-over starts nine
 * seconds in. aniamtionCompleted hides both again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class LevelCut_Scene_Handler : MonoBehaviour
{
    public int[] cutScene_Start_Level;
    public Gameplay_Script_Handler gsh;
    public Transform[] cutScene_StartingPosition, cutScene_StartingPosition_Camera;
    public GameObject cutScene_Object, cutScene_Camera;
    public AudioSource shelter;
    void Start()
    {
    }

    void Update()
    {

    }

    public bool cutScenes_Start()
    {
        // Scans the configured levels in order; an empty array means no level has a cutscene.
        for (int i = 0; i < cutScene_Start_Level.Length; i++)
        {
            if (gsh.selectedLevel_Prefs == cutScene_Start_Level[i])
            {
                return true;
            }
        }
        return false;
    }

    public void initialize_CutScene()
    {
        int current_level = gsh.selectedLevel_Prefs;
        // Only level 1 is handled here, so any other listed level returns with nothing shown.
        if (current_level == 1)
        {
            StartCoroutine(delayed_VoiceOver());
            cutScene_Object.SetActive(true);
            cutScene_Object.GetComponent<Animator>().SetBool("Level1_Starting_CutScene", true);
            cutScene_Camera.SetActive(true);
            // Index 0 of both arrays is used, so each array needs at least one entry; the camera
            // copies rotation as well as position.
            cutScene_Object.transform.position = cutScene_StartingPosition[0].transform.position;
            cutScene_Camera.transform.position = cutScene_StartingPosition_Camera[0].transform.position;
            cutScene_Camera.transform.eulerAngles = cutScene_StartingPosition_Camera[0].transform.eulerAngles;
        }
    }
    IEnumerator delayed_VoiceOver()
    {
        yield return new WaitForSeconds(9);
        shelter.Play();
    }

    public void aniamtionCompleted()
    {
        cutScene_Object.SetActive(false);
        cutScene_Camera.SetActive(false);
    }

}
