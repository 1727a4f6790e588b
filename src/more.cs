/*
 * A click scales the object up from half width and height, waits half a second, then opens URL
 * with a device suffix added.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
		// Start replaces any value of URL set in the Inspector.
		URL = "http://redirect.Jalvonix.example/com.jalvonix.PrincessTanningSolarium";
	}
	
	void OnMouseDown() {
		StartCoroutine (WaitAndOpen ());
	}
	IEnumerator WaitAndOpen () {
		iTween.ScaleFrom (gameObject, new Vector3(0.5f,0.5f,0), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.OpenURL (URL + "&device=UNITY_ANDROID");
	}
}
