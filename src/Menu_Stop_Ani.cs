/*
 * Stop_ani turns off this object's Animator, so it keeps its last pose.
 */
using UnityEngine;

public class Menu_Stop_Ani : MonoBehaviour {

	public void Stop_ani () {
		GetComponent<Animator> ().enabled = false;
	}
}
