using UnityEngine;

public class KemBoi_control : MonoBehaviour {
	public static bool checkBanTay;
	float d;
	void Start () {
		// Static: reset so that a new game begins unflagged.
		checkBanTay=false;
	}
	void OnTriggerStay2D(Collider2D other)
	{
		// Only the hand rubs the cream in: each physics step fades it, gone at d=200.
		if (other.GetComponent<BanTay>()!=null && d<200) {
			d=d+1;
			iTween.FadeTo (gameObject, (200-d)/200f, 0);
			if(d>=200)
			{
				checkBanTay=true;
			}
		}
	}
}
