/*
 * When the player leaves this trigger, the zombie's AI is retuned to hunt the player and the
 * player's camera is turned toward the zombie for three seconds. delayedLookAt raises
 * startLookingAt, which Update reads each frame, and lowers it after the wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerCollided_DetectedZombie : MonoBehaviour
{
    public GameObject fpsPlayerCamera, zombie;
    public bool startLookingAt;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (startLookingAt) {
            fpsPlayerCamera.transform.LookAt(zombie.transform.position);
        }
    }

    void OnTriggerExit(Collider col) {
        if (col.transform.tag == "Player") {
            StartCoroutine(delayedLookAt());
        }
    }

    IEnumerator delayedLookAt() {
        startLookingAt = true;
        // The AI fields are set while the component is off, and it is switched back on afterwards.
        zombie.GetComponent<AI>().enabled = false;
        zombie.GetComponent<AI>().shootRange = 2;
        zombie.GetComponent<AI>().attackRange = 30;
        zombie.GetComponent<AI>().listenRange = 30;

        zombie.GetComponent<AI>().runSpeed = 1.5f;
        zombie.GetComponent<AI>().walkSpeed = 0.5f;
        zombie.GetComponent<AI>().huntPlayer = true;
        zombie.GetComponent<AI>().enabled = true;
        yield return new WaitForSeconds(3);
        startLookingAt = false;
    }
}
