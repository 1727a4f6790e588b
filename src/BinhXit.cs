/*
 * Lets the player drag this object onto a target tagged ChanLong while the mouse is held, showing
 * the xit child, playing a sound and fading the target out over 200 trigger-stay steps. At 200 the
 * object hides its sprite and collider and sets check. The next release then returns it to its
 * start position and, one second later, hides spa, shows muiTen and enables tool5's collider.
 */
using UnityEngine;
using System.Collections;

public class BinhXit : MonoBehaviour {
	Vector3 mousePos;
	Vector3 pos;
	float d;
	Transform mt;
	public GameObject spa,muiTen,tool5;
	bool check;
	bool trangThai;
	AudioSource aus;
	int d1;
	// Use this for initialization
	void Start () {
		pos=transform.position;
		mt=GameObject.Find("SpaParrent/Spa/MuiTen1").transform;
		aus=GetComponent<AudioSource>();
		trangThai=false;
		check=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// d1 counts presses, so only the first press hides arrow 2 under MuiTen1.
		d1++;
		if (d1==1) 
		{
			mt.FindChild("2").gameObject.SetActive (false);		
		}
		trangThai=true;
	}
	void OnMouseDrag()
	{
		mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (mousePos.x, mousePos.y, -5);
	}

	void OnTriggerStay2D(Collider2D other)
	{

		if (other.gameObject.tag=="ChanLong" && trangThai) {
			transform.FindChild("xit").gameObject.SetActive(true);
			if(!aus.isPlaying)
			{
				aus.Play();
			}
			d=d+1;
			// Alpha is (200 - d) / 200: d = 50 gives 0.75, and d = 200 gives 0.
			iTween.FadeTo (other.gameObject, (200-d)/200f, 0);
			if(d>=200)
			{
				d=200;
				GetComponent<BoxCollider2D>().enabled=false;
				GetComponent<SpriteRenderer>().enabled=false;
				check=true;
				transform.FindChild("xit").gameObject.SetActive(false);
				aus.Pause();
			}			
		}

	}
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.tag=="ChanLong") {
			transform.FindChild("xit").gameObject.SetActive(false);
			aus.Pause();	
		}

	}	
	void OnMouseUp()
	{
		transform.FindChild("xit").gameObject.SetActive(false);
		aus.Pause();
		trangThai=false;
		if (check) {
			GetComponent<BoxCollider2D>().enabled=false;
			transform.position=pos;
			GetComponent<SpriteRenderer>().enabled=true;
			StartCoroutine(CloseSpa());		
		}
	}
	IEnumerator CloseSpa() {
		yield return new WaitForSeconds (1);
		spa.SetActive (false);		
		muiTen.SetActive (true);
		tool5.GetComponent<BoxCollider2D>().enabled=true;
	}
}
