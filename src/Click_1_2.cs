/*
 * Handles a click on an item whose parent is named 1 or 2. It plays the click sound, then shows
 * the child of the same name under Character/Shirt (parent 1) or Character/Hair (parent 2) and
 * hides its siblings. The first click on an item also enables tool 2 or tool 3 under Menu/Tool and
 * shows the matching arrow under Menu/MuiTen.
 */
using UnityEngine;

public class Click_1_2 : MonoBehaviour {
	/// <summary>
	/// Counters belong to each item, so every item unlocks its next tool on its own first click;
	/// enabling the tool again does no harm.
	/// </summary>
	int d1;
	int d2;
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown () {   
		AudioSource aus = GetComponent<AudioSource> ();
		aus.Play ();
		if (transform.parent.name == "1") {
			d1=d1+1;
			Transform shirt = GameObject.Find ("Character/Shirt").transform;
			
			foreach (Transform child in shirt) {
				if (child.name == name) {
					child.gameObject.SetActive (true);			
				} else {
					child.gameObject.SetActive (false); 
				}
			}
			if(d1==1)
			{
				Transform tool = GameObject.Find ("Menu/Tool").transform;
				Transform muiten = GameObject.Find ("Menu/MuiTen").transform;
				foreach (Transform child in tool) {
					if (child.name == "2") {
						child.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
					}
				}
				foreach (Transform child in muiten) {
					if (child.name == "2") {
						child.gameObject.SetActive (true);
					}
				}
			}
		}
		if (transform.parent.name == "2") {
			d2=d2+1;
			Transform hair = GameObject.Find ("Character/Hair").transform;
			foreach (Transform child in hair) {
				if (child.name == name) {
					child.gameObject.SetActive (true);
				} else {
					child.gameObject.SetActive (false);
				}
			}
			if(d2==1)
			{
				Transform tool = GameObject.Find ("Menu/Tool").transform;
				Transform muiten = GameObject.Find ("Menu/MuiTen").transform;
				foreach (Transform child in tool) {
					if (child.name == "3") {
						child.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
					}
				}
				foreach (Transform child in muiten) {
					if (child.name == "3") {
						child.gameObject.SetActive (true);
					}
				}			
			}		
		}
	}
}
