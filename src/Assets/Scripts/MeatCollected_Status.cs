/*
 * Works as a one-time pickup: when an object whose root is tagged Controllable Wolf enters this
 * trigger, hunger and thirst turn off, the player is sent back to the cave, the objective advances
 * and the pickup is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
public class MeatCollected_Status : MonoBehaviour
{
    public FPSPlayer fpsPlayer;
    public Gameplay_Script_Handler gsh;
    public Objective_levels objL;

    void Start()
    {
        // objL is read from gsh, so gsh.objL must be set before this Start runs.
        objL = gsh.objL;
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.tag == "Controllable Wolf")
        {
            fpsPlayer.thirstInterval = 0;
            fpsPlayer.hungerInterval = 0;
            fpsPlayer.usePlayerHunger = false;
            fpsPlayer.usePlayerThirst = false;
            gsh.return_back_cave(8);
            objL.changeObjective();
            objL.currentObjective_Number++;
            objL.objectivePopUp();
            Destroy(gameObject);
        }
    }
}
