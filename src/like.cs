using UnityEngine;

public class like : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Opens the social page in the browser when clicked.
	/// </summary>
	void OnMouseDown() {
		Application.OpenURL ("https://www.facebook.com/Jalvonix?fref=ts");
	}
}
