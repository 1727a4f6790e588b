/*
 * On click, shows only the child of Menu/Icon whose name matches this object, hides the arrow of
 * the same name under Menu/MuiTen, and then disables its own collider so the click acts only once.
 */
using UnityEngine;

public class Icon_Tool_1_2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		Transform icon = GameObject.Find ("Menu/Icon").transform;
		foreach (Transform child in icon) {
			if (child.name == name) {
				child.gameObject.SetActive (true);
			} else {
				child.gameObject.SetActive (false);
			}
		}
		Transform muiten = GameObject.Find ("Menu/MuiTen").transform;
		foreach (Transform child in muiten) {
			if (child.name == name) {
				child.gameObject.SetActive (false);
			}
		}
		GetComponent<BoxCollider2D> ().enabled = false;
	}
}
