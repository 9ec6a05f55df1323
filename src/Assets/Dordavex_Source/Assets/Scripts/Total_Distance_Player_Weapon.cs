/*
 * Shows the player's distance to this object each frame as a whole number followed by " M".
 */
using UnityEngine;

public class Total_Distance_Player_Weapon : MonoBehaviour {

    public GameObject fps_player;
    public TextMesh text_mesh;


    private void Update()
    {

        text_mesh.text = Vector3.Distance(fps_player.transform.position, transform.position).ToString("F0")+" M";
    }


}
