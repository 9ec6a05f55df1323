/*
 * Starts a one-time scripted event when the player comes within 4 units of this object. It hides
 * the objective canvas's first child, spawns a buffalo and points the camera at it. It then holds
 * the buffalo's AI off for a second and ends by enabling the weapon animator and advancing the
 * objective. The canvas is looked up by name two seconds after Start, and the event uses it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;


public class InteractWith_ZombieGone : MonoBehaviour
{

    public GameObject fpsPlayer;
    public GameObject changeWeapon;
    public GameObject FpsCamera;

    public GameObject buffaloToSpawn;
    public GameObject spawnArea;
    public GameObject canvasObject;
    public float totalDistance;
    public bool inCoroutine;
    public WaypointGroup wp5;
    public Objective_levels objL;
    void Start() {
       
        StartCoroutine(delayedFind());
    }
    IEnumerator delayedFind()
    {
        yield return new WaitForSeconds(2);
        canvasObject = GameObject.Find("Canvas_Objective").gameObject;
    }

    void Update()
    {
        totalDistance = Vector3.Distance(fpsPlayer.transform.position, transform.position);
        // Without the inCoroutine check, a new spawn sequence would start on every frame the
        // player stays in range.
        if (totalDistance < 4 && inCoroutine == false)
        {
            StartCoroutine(delayedSpawn_Buffalo());
        }

    }

IEnumerator delayedSpawn_Buffalo()
    {

        // This is set before the first yield, so later frames see it, and nothing here resets it.
        inCoroutine = true;
        canvasObject.transform.GetChild(0).gameObject.SetActive(false);
        GameObject spawnedBuffalo = Instantiate(buffaloToSpawn, spawnArea.transform.position, spawnArea.transform.rotation);
        yield return new WaitForSeconds(2);
        spawnedBuffalo.GetComponent<AI>().waypointGroup = wp5;
        FpsCamera.transform.LookAt(spawnedBuffalo.transform);

        spawnedBuffalo.GetComponent<AI>().enabled = false;
        yield return new WaitForSeconds(1);
        spawnedBuffalo.GetComponent<AI>().enabled = true;

        

        GameObject.Find("Gameplay_Script").GetComponent<Gameplay_Script_Handler>().change_weapon.GetComponent<Animator>().enabled = true;
        // The objective changes, then its number is incremented, then the pop-up shows.
        objL.changeObjective();
        objL.currentObjective_Number ++;
        objL.objectivePopUp();

    }

}
