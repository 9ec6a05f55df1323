using UnityEngine;

public class Simple_Torch_Interaction : MonoBehaviour {
	public GameObject interactionButton;
	public GameObject fpsPlayer;
	public GameObject fireLight;
	public float total_Distance_from_player;
	public float torchNumber;
	public bool interactedWith;

	// Use this for initialization
	void Start() {
		//Give unique numbering to torch !
		if (gameObject.name.Equals("Torch")) {
			torchNumber = 1;
		} else if (gameObject.name.Equals("Torch (1)")) {
			torchNumber = 2;
		} else if (gameObject.name.Equals("Torch (2)")) {
			torchNumber = 3;
		} else if (gameObject.name.Equals("Torch (3)")) {
			torchNumber = 4;
		}
	}

	// Update is called once per frame
	void Update() {
		total_Distance_from_player = Vector3.Distance(fpsPlayer.transform.position, transform.position);
		//If within certain distance from player
		if (!interactedWith && total_Distance_from_player < 4) {
			interactionButton.SetActive(true);
			transform.parent.GetComponent<Torches_InteractedWithHandler>().sti = gameObject.GetComponent<Simple_Torch_Interaction>();
		}
	}
}
