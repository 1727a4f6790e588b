/*
 * On click, hides the character, menu and background, shows the show object, then hides this
 * button.
 */
using UnityEngine;

public class Btn_Show : MonoBehaviour {
	public GameObject charac1,menu,bg,show;
	
	void OnMouseDown()
	{
		charac1.SetActive (false);
		menu.SetActive (false);
		bg.SetActive (false);
		show.SetActive (true);
		GetComponent<CircleCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
	}
}
