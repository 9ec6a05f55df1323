/*
 * Go_to_MainMenu loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class creditscript : MonoBehaviour {
	public void Go_to_MainMenu () {
		Application.LoadLevel (0);
	}
}
