using UnityEngine;

public class Wolf_Mech_Controls : MonoBehaviour {
	public bool attackButton;

	//wolf attack button pressed and released
	public void attackButton_Down () {
		attackButton = true;
	}

	public void attackButton_Up () {
		attackButton = false;
	}
}
