/*
 * Drives a weapon-choosing step in which this object slides along the x axis between weapon
 * pickups until two weapons are taken. The left and right buttons set the direction flags that
 * Update applies each frame. Touching a tagged weapon trigger stops the slide, records the weapon
 * type and shows the pick-up button together with the direction buttons valid at that spot.
 * pickUpButton_Event destroys that weapon, stores its code in the first empty Primary_Weapon or
 * Secondary_Weapon PlayerPrefs slot and moves on; once both slots are nonzero, Update switches to
 * gameplay controls and advances the objective.
 */
using UnityEngine;

public class WeaponsCamera_LookAtMover : MonoBehaviour
{

    /// <summary>
    /// Speed along x in units per second, since Update scales it by Time.deltaTime.
    /// </summary>
    public float smoothOut_Value;
    public bool leftButton_Pressed, RightButton_Pressed;
    public GameObject left_button, rightButton, control_buttons, pickUp_button, touchArea, movement_Buttons, movement_Joystick, pickUpRadio;
    public bool moving;
    public string pickUp_Type;
    public bool once;
    public GameObject fpsCamera, shortGun, sniper, m4, m1911, smg;
    public Gameplay_Script_Handler gsh;
    public InputControl ic;
    public GameObject[] camera_transformHelpers;


    private void OnEnable()
    {
        control_buttons.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

        // Moves only when exactly one flag is set; with both false, as after a trigger, the object
        // holds its position.
        if (leftButton_Pressed == true && RightButton_Pressed == false)
        {
            transform.position = new Vector3(transform.position.x - Time.deltaTime * smoothOut_Value, transform.position.y, transform.position.z);
        }

        else if (leftButton_Pressed == false && RightButton_Pressed == true)
        {
            transform.position = new Vector3(transform.position.x + Time.deltaTime * smoothOut_Value, transform.position.y, transform.position.z);
        }



        // Reads PlayerPrefs every frame. With both slots filled, for example Primary 7 and then
        // Secondary 4, the next frame runs this block, and once keeps it to a single run.
        if (PlayerPrefs.GetInt("Secondary_Weapon") > 0 && PlayerPrefs.GetInt("Primary_Weapon") > 0 && once == false)
        {
            once = true;
            fpsCamera.transform.GetChild(0).GetComponent<CameraKick>().enabled = true;

            touchArea.SetActive(true);
            control_buttons.SetActive(false);
            pickUpRadio.SetActive(true);
            // Shows either the movement buttons or the joystick, according to the input setting.
            if (ic.using_joyStick == false)
            {
                movement_Buttons.SetActive(true);
            }
            if (ic.using_joyStick == true)
            {
                movement_Joystick.SetActive(true);
            }
            gsh.destory_Weapons();
            gsh.objL.changeObjective();
            gsh.objL.currentObjective_Number += 1;
            gsh.objL.objectivePopUp();

            // The camera helpers are destroyed along with this object, so none outlive the
            // selection step.
            for (int i = 0; i < camera_transformHelpers.Length; i++)
            {
                Destroy(camera_transformHelpers[i]);
            }
            Destroy(gameObject);



        }


    }


    /// <summary>
    /// Leaves the button visible but unclickable.
    /// </summary>
    public void disablePick_upButton()
    {
        pickUp_button.GetComponent<UnityEngine.UI.Button>().interactable = false;
    }

    public void leftButton_Function()
    {
        leftButton_Pressed = true;
        RightButton_Pressed = false;
        pickUp_button.SetActive(false);
    }

    public void rightButton_Function()
    {
        leftButton_Pressed = false;
        RightButton_Pressed = true;
        pickUp_button.SetActive(false);
    }

    /// <summary>
    /// Stored codes are Shortgun 3, Sniper 7, SMG 4, M4 6 and M1911 2. Primary is filled first, and
    /// the code goes to Secondary only if Primary is nonzero. If both are nonzero, the weapon is
    /// still destroyed but nothing is stored.
    /// </summary>
    public void pickUpButton_Event()
    {
        if (pickUp_Type.Equals("Shortgun") == true)
        {
            Destroy(shortGun);
            // After a pick-up the slide resumes leftward; only M1911 resumes rightward.
            leftButton_Function();
            if (PlayerPrefs.GetInt("Primary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Primary_Weapon", 3);
            }
            else if (PlayerPrefs.GetInt("Secondary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Secondary_Weapon", 3);
            }

        }

        else if (pickUp_Type.Equals("Sniper") == true)
        {
            Destroy(sniper);
            leftButton_Function();
            if (PlayerPrefs.GetInt("Primary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Primary_Weapon", 7);
            }
            else if (PlayerPrefs.GetInt("Secondary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Secondary_Weapon", 7);
            }

        }

        else if (pickUp_Type.Equals("SMG") == true)
        {
            Destroy(smg);
            leftButton_Function();
            if (PlayerPrefs.GetInt("Primary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Primary_Weapon", 4);
            }
            else if (PlayerPrefs.GetInt("Secondary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Secondary_Weapon", 4);
            }

        }

        else if (pickUp_Type.Equals("M4") == true)
        {
            Destroy(m4);
            leftButton_Function();
            if (PlayerPrefs.GetInt("Primary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Primary_Weapon", 6);
            }
            else if (PlayerPrefs.GetInt("Secondary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Secondary_Weapon", 6);
            }

        }

        else if (pickUp_Type.Equals("M1911") == true)
        {
            Destroy(m1911);
            rightButton_Function();
            if (PlayerPrefs.GetInt("Primary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Primary_Weapon", 2);
            }
            else if (PlayerPrefs.GetInt("Secondary_Weapon") == 0)
            {
                PlayerPrefs.SetInt("Secondary_Weapon", 2);
            }

        }
    }

    /// <summary>
    /// Clearing both direction flags stops Update's slide at the pickup. Shortgun shows only the
    /// left button, M1911 only the right, and the other types show both. A collider with any other
    /// tag changes nothing.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {

        if (col.transform.tag.Equals("Shortgun") == true)
        {

            left_button.SetActive(true);
            rightButton.SetActive(false);
            leftButton_Pressed = false;
            RightButton_Pressed = false;
            pickUp_Type = "Shortgun";
            moving = false;
            pickUp_button.SetActive(true);
        }

        else if (col.transform.tag.Equals("Sniper") == true)
        {
            left_button.SetActive(true);
            rightButton.SetActive(true);
            leftButton_Pressed = false;
            RightButton_Pressed = false;
            pickUp_Type = "Sniper";
            moving = false;
            pickUp_button.SetActive(true);
        }

        else if (col.transform.tag.Equals("SMG") == true)
        {
            left_button.SetActive(true);
            rightButton.SetActive(true);
            leftButton_Pressed = false;
            RightButton_Pressed = false;
            pickUp_Type = "SMG";
            moving = false;
            pickUp_button.SetActive(true);
        }

        else if (col.transform.tag.Equals("M4") == true)
        {
            left_button.SetActive(true);
            rightButton.SetActive(true);
            leftButton_Pressed = false;
            RightButton_Pressed = false;
            pickUp_Type = "M4";
            moving = false;
            pickUp_button.SetActive(true);
        }

        else if (col.transform.tag.Equals("M1911") == true)
        {
            left_button.SetActive(false);
            rightButton.SetActive(true);
            leftButton_Pressed = false;
            RightButton_Pressed = false;
            pickUp_Type = "M1911";
            moving = false;
            pickUp_button.SetActive(true);
        }



    }


}
