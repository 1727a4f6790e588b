/*
 * Lets the player drag this object at z = 0 and plays its sound only while it overlaps a trigger.
 * On release the sound pauses and, while KemBoi_control.checkBanTay is set, tool 6 under Menu/Tool
 * gets its collider enabled and arrow 6 under Menu/MuiTen is shown.
 */
using UnityEngine;

public class BanTay : MonoBehaviour {
	Vector3 mousePos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDrag(){
		mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (mousePos.x, mousePos.y, 0);
	}
	void OnMouseUp()
	{
		AudioSource aus = GetComponent<AudioSource> ();
		aus.Pause ();
		if (KemBoi_control.checkBanTay) {
			Transform tool = GameObject.Find("Menu/Tool").transform;
			foreach (Transform child in tool) {
				if (child.name == "6") {
					child.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
				}
			}
			Transform muiten = GameObject.Find("Menu/MuiTen").transform;
			foreach (Transform child in muiten) {
				if (child.name == "6") {
					child.gameObject.SetActive (true);
				}
			}
		}

	}
	void OnTriggerStay2D(Collider2D other)
	{
		AudioSource aus = GetComponent<AudioSource> ();
		// OnTriggerStay2D fires every physics step, so this check keeps the clip from restarting
		// each step.
		if (!aus.isPlaying) {
			aus.Play ();
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		AudioSource aus = GetComponent<AudioSource> ();
		aus.Pause ();
	}
}
