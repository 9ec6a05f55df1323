/*
 * Plays a fixed intro sequence when the scene starts: voice lines, an explosion effect and a
 * fade-out. It then loads Level1 about seven seconds in, after waits of 2 + 2 + 1 + 2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Aniamtion_IntroHandler : MonoBehaviour {
	
	
	public GameObject explosionEffect;
	public GameObject voiceOvers_makeIt;
	public GameObject voiceOvers_explosion;
	public GameObject voiceOvers_mayday;
	public GameObject fadeEffect;
	public GameObject explosionEffectSound;
	

	// Use this for initialization
	void Start () {
		StartCoroutine (delayedAniamtionStuff ());
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator delayedAniamtionStuff () {
		yield return new WaitForSeconds (2.0f);
		// Each voice line is an AudioSource on its own object, started at its step of the
		// timeline.
		voiceOvers_makeIt.GetComponent<AudioSource>().Play ();

		yield return new WaitForSeconds (2.0f);
		voiceOvers_explosion.GetComponent<AudioSource>().Play ();
		explosionEffect.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		voiceOvers_mayday.GetComponent<AudioSource>().Play ();

		// fadeIn is cleared and fadeOut is set so the fade animator leaves its fade-in state. The
		// next two seconds give the fade time to play before the scene changes.
		fadeEffect.GetComponent<Animator>().SetBool ("fadeIn" , false);
		fadeEffect.GetComponent<Animator> ().SetBool ("fadeOut" , true);

		yield return new WaitForSeconds (2.0f);



		explosionEffectSound.GetComponent<AudioSource>().Play ();
		// The explosion sound is started in the same frame that the scene load is requested.
		Application.LoadLevel ("Level1");

	}

}
