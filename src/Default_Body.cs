/*
 * At start, shows only the child named by Choose_Body.Name_Body and hides the rest.
 */
using UnityEngine;

public class Default_Body : MonoBehaviour {
	void Start () {
		foreach (Transform child in transform) {
			if (child.name == Choose_Body.Name_Body) {
				child.gameObject.SetActive (true);		
			} else {
				child.gameObject.SetActive (false);
			}
		}
	}
}
