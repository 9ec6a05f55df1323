/*
 * Handles a pickup trigger that takes over the first-person camera. When the player enters, it
 * hides its own mesh, switches off camera kick, and releases and hides the movement controls that
 * match the input mode. It then shows a pick-up button while the camera is held on the parent
 * object. Either public refresh method then waits two seconds and destroys the parent.
 * objectDestroyed_RefreshEveryThing also restores the controls and camera kick, while the _New
 * variant only hides the button and reveals the next hint area.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class NewPick_Up_Handler : MonoBehaviour
{
    public GameObject touchArea, movement_Buttons, movement_Joystick , pickUp_Button, fpsCamera,nextHintArea;
    public InputControl ic;
    public bool lookAt_TheAbove_Thing,lookAt_OtherObjective,katana_look;

    void Update()
    {
        // LookAt runs every frame, so the camera stays locked on the parent for as long as this
        // flag is set.
        if (lookAt_TheAbove_Thing)
        {
            fpsCamera.transform.LookAt(transform.parent.transform);
        }
        // If both flags are set, this later LookAt decides the camera direction for that frame.
        if (lookAt_OtherObjective && nextHintArea != null)
        {
            fpsCamera.transform.LookAt(nextHintArea.transform.parent.transform);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag.Equals("Player"))
        {
            // Camera kick on the camera's first child stays off until delayed_Turn_on turns it
            // back on.
            fpsCamera.transform.GetChild(0).GetComponent<CameraKick>().enabled = false;
            GetComponent<MeshRenderer>().enabled = false;
            lookAt_TheAbove_Thing = true;
            pickUp_Button.SetActive(true);
            touchArea.SetActive(false);
            // Held movement inputs are released before their controls are hidden so no press stays
            // active; the joystick path also releases left, right and back and resets the stick
            // with OnPointerUp(null).
            if (!ic.using_joyStick)
            {
                ic.forward_button_Up();
                ic.sprintButton_Up();
                movement_Buttons.SetActive(false);
            }
            if(ic.using_joyStick)
            {
                ic.forward_button_Up();
                ic.sprintButton_Up();
                ic.left_button_Up();
                ic.right_button_Up();
                ic.back_button_Up();
                ic.joystickValue.OnPointerUp(null);
                movement_Joystick.SetActive(false);
            }
        }
    }

    public void objectDestroyed_RefreshEveryThing()
    {
        // Turns the camera toward the next hint area's parent, not the pickup.
        lookAt_OtherObjective = true;
        if (nextHintArea!=null)
        {
            nextHintArea.SetActive(true);
        }
        StartCoroutine(delayed_Turn_on());
    }
    public void objectDestroyed_RefreshEveryThing_New()
    {
        lookAt_TheAbove_Thing = true;
        StartCoroutine(delayed_Turn_on2());
    }
    IEnumerator delayed_Turn_on()
    {
        // After two seconds, undoes what OnTriggerEnter changed, showing the control set for the
        // current input mode, then destroys the parent along with this child object.
        yield return new WaitForSeconds(2);
        fpsCamera.transform.GetChild(0).GetComponent<CameraKick>().enabled = true;
        lookAt_TheAbove_Thing = false;
        pickUp_Button.SetActive(false);
        touchArea.SetActive(true);
        if (!ic.using_joyStick)
        {
            movement_Buttons.SetActive(true);
        }
        if (ic.using_joyStick)
        {
            movement_Joystick.SetActive(true);
        }
        Destroy(transform.parent.gameObject);
    }

    IEnumerator delayed_Turn_on2()
    {
        yield return new WaitForSeconds(2);
        // Unlike delayed_Turn_on, this leaves the touch area, movement controls and camera kick as
        // OnTriggerEnter left them.
        nextHintArea.SetActive(true);
        lookAt_TheAbove_Thing = false;
        pickUp_Button.SetActive(false);
        Destroy(transform.parent.gameObject);
    }
}
