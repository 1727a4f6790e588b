using UnityEngine;
using System.Collections;

public class Choose_Body : MonoBehaviour {
	public static string Name_Body = "g1";
	IEnumerator OnMouseDown () {
		// Static, so the clicked object's name survives loading Scene2.
		Name_Body = name;
		AudioSource aus = GetComponent<AudioSource> ();
		aus.Play ();
		// The load destroys this object: let the click sound end first.
		yield return new WaitForSeconds (aus.clip.length);
		Application.LoadLevel("Scene2");
	}
}
