using UnityEngine;

public class Btn_Sound : MonoBehaviour {
	int d;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown() {
		// Odd click counts mute and dim the button; even counts restore both.
		d=d+1;
		if(d % 2==1){
			iTween.FadeTo(gameObject,0.5f,0);
			AudioListener.volume = 0;
		}
		else
		{
			iTween.FadeTo(gameObject,1f,0);
			AudioListener.volume = 1;
		}
	}
}
