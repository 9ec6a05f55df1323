/*
 * Plays sounds by fixed index into audioSource and clips. Source 0 is the gameplay track whose
 * clip is swapped between clips 0 and 1, and sources 1, 2, 3, 6 and 8 play single sounds.
 */
using UnityEngine;

public class SoundManager_Script : MonoBehaviour {
	public AudioSource[] audioSource;
	public AudioClip[] clips;

	public void bullRage() {
		audioSource[3].Play();
	}

	public void gp_Fight() {
		audioSource[0].clip = clips[0];
	}

	public void gp_idle() {
		audioSource[0].clip = clips[1];
	}
	/// <summary>
	/// Only this method resumes source 0 after the swap, while gp_Fight and gp_idle just assign the
	/// clip.
	/// </summary>
	public void gp_zombieSeen_Night() {
		audioSource[0].clip = clips[0];
		audioSource[6].Play();
		resumeGP();
	}

	public void gp_NightBg() {
		audioSource[6].Play();
	}

	public void pauseGP() {
		audioSource[0].Pause();
	}

	public void resumeGP() {
		audioSource[0].Play();
	}

	public void stopGP() {
		audioSource[0].Stop();
	}


	/// <summary>
	/// The gameplay track stops before the result sound plays.
	/// </summary>
	public void levelComplete() {
		stopGP();
		audioSource[2].Play();
	}
	public void levelfail() {
		stopGP();
		audioSource[1].Play();
	}

	public void wolfPlaying() {
		audioSource[8].Play();
	}
}
