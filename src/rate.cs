using UnityEngine;

public class rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnMouseDown() {
		// Opens the app's store page so the player can rate it.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.jalvonix.PrincessTanningSolarium");
	}
}
