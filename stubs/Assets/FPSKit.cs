// Stand-in for the FPS kit store asset: FPSPlayer, InputControl, WeaponBehavior, AI, WaypointGroup,
// NPCRegistry and CameraKick, with only the members that the game's scripts call and the state they change.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public bool crosshairEnabled = true;
	public Color crosshairColor = new Color(1f, 1f, 1f);
	public bool usePlayerHunger, usePlayerThirst;
	public float hungerPoints, thirstPoints;
	public float hungerInterval, starveInterval, starveDmgAmt;
	public float thirstInterval, thirstDmgInterval, thirstDmgAmt;

	// The hunger and thirst bars of the HUD.
	public void UpdateHunger(float amount) => Engine.Change(ref hungerPoints, amount, name + " hunger " + amount);
	public void UpdateThirst(float amount) => Engine.Change(ref thirstPoints, amount, name + " thirst " + amount);

	// The crosshair takes the colour saved by the colour picker.
	public void changeCrosshair_Color()
	{
		crosshairColor = new Color(PlayerPrefs.GetFloat("crosshair_Color_R", 1f), PlayerPrefs.GetFloat("crosshair_Color_G", 1f), PlayerPrefs.GetFloat("crosshair_Color_B", 1f));
		Engine.Show(name + " crosshair colour " + crosshairColor);
	}
}

// The touch joystick: releasing it centres it.
public class JoystickValue
{
	public float horizontal, vertical;
	public void OnPointerUp(object eventData) => horizontal = vertical = 0f;
}

// Touch button states of the FPS controls; each *_Up handler releases its button.
public class InputControl : MonoBehaviour
{
	public bool using_joyStick;
	public bool forwardPressed, backPressed, leftPressed, rightPressed, sprintPressed, firePressed;
	public JoystickValue joystickValue = new JoystickValue();

	public void forward_button_Up() => forwardPressed = false;
	public void back_button_Up() => backPressed = false;
	public void left_button_Up() => leftPressed = false;
	public void right_button_Up() => rightPressed = false;
	public void sprintButton_Up() => sprintPressed = false;

	public void all_buttonsUP()
	{
		forward_button_Up();
		back_button_Up();
		left_button_Up();
		right_button_Up();
		sprintButton_Up();
		firePressed = false;
		joystickValue.OnPointerUp(null);
	}
}

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
	public int ammo, bulletsLeft;
}

public class WaypointGroup : MonoBehaviour { }

// An NPC: plain hunt flags, ranges and speeds; MoveTowards walks it at its speed.
public class AI : MonoBehaviour
{
	public WaypointGroup waypointGroup;
	public bool huntBaracade, huntPlayer;
	public float shootRange, attackRange, listenRange;
	public float walkSpeed = 1f, runSpeed = 4f, speedAmt;

	public void MoveTowards(Vector3 position)
	{
		Vector3 d = position - transform.position;
		float step = speedAmt * Time.deltaTime;
		transform.position = step >= d.magnitude ? position : transform.position + d * (step / d.magnitude);
	}

	public void reached_at_position() => speedAmt = 0f;
}

// How many NPCs are alive in the scene.
public class NPCRegistry : MonoBehaviour
{
	public int npcReg_Size() => Engine.objects.FindAll(o => o.activeInHierarchy && o.GetComponent<AI>() != null).Count;
}

public class CameraKick : MonoBehaviour { }
