using UnityEngine;

public class Btn_Replay : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown() {
		// Throws if no active object named Character exists in the scene.
		GameObject character = GameObject.Find ("Character").gameObject;
		Destroy (character);
		Application.LoadLevel("GameStart");	
	}
}
