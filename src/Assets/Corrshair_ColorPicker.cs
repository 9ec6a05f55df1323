/*
 * Exposes the color of this object's Image as a read-write property.
 */
using UnityEngine;
using UnityEngine.UI;

public class Corrshair_ColorPicker : MonoBehaviour {
	public Color color{
		
		get { return GetComponent<Image> ().color; }
		set { GetComponent<Image> ().color = value; }
	}
}
