/*
 * Plays a full-screen movie on a black background, cancelled by any input, then starts loading the
 * main menu scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashVideo : MonoBehaviour {


    public bool vitalSplash;
    public bool gssSplash;
    public bool titanSplash;
    public bool whiplashSplash;
    public bool tFGSplash;
    public bool BigWave;

    private void Start()
    {
            Debug.Log("playing video ");
            Handheld.PlayFullScreenMovie("Vital.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
            SceneManager.LoadSceneAsync("Main_Menu");
    }



}
