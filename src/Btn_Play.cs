using UnityEngine;

public class Btn_Play : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Loads Scene1 when clicked; this object needs a collider.
	/// </summary>
	void OnMouseDown() {
		Application.LoadLevel("Scene1");
	}
}
