using UnityEngine;

public class Choose_Body : MonoBehaviour {
	public static string Name_Body = "g1";
	void OnMouseDown () {
		// Static, so the clicked object's name survives loading Scene2.
		Name_Body = name;
		Application.LoadLevel("Scene2");
		AudioSource aus = GetComponent<AudioSource> ();
		aus.Play ();
	}
}
