/*
 * Moves an AI component toward location_to_follow until the player enters this object's trigger.
 * It walks while the player is closer than 10 units and runs when farther. Entering or staying
 * sets in_position and calls reached_at_position, and exiting clears it so following resumes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;

public class Keep_Following_Player_Now : MonoBehaviour {

    public Transform location_to_follow;
    public Transform Player_Position;
    public bool in_position;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update (){

        if (!in_position && Vector3.Distance(Player_Position.position, gameObject.transform.position) < 10f && location_to_follow != null){
            GetComponent<AI>().speedAmt = GetComponent<AI>().walkSpeed;
            GetComponent<AI>().MoveTowards(location_to_follow.position);        
        }

        // At exactly 10 units neither branch runs, so no MoveTowards call happens that frame.
        if (!in_position && Vector3.Distance(Player_Position.position, gameObject.transform.position) > 10f && location_to_follow != null){
            GetComponent<AI>().speedAmt = GetComponent<AI>().runSpeed;
            GetComponent<AI>().MoveTowards(location_to_follow.position);
        }
    }



    void OnTriggerEnter(Collider col){
        // Testing the root's tag lets any child collider of the player count as the player.
        if (col.transform.root.tag == "Player")
        {
            in_position = true;
            GetComponent<AI>().reached_at_position();
        }
    }

    void OnTriggerStay(Collider col){
        if (col.transform.root.tag == "Player")
        {
            in_position = true;
            GetComponent<AI>().reached_at_position();
        }
    }

    void OnTriggerExit(Collider col){
        if (col.transform.root.tag == "Player")
        {
            in_position = false;
        }
    }
}
