// Small replacement for the iTween animation library: the two tweens the game calls.
using System.Threading.Tasks;
using UnityEngine;

public class iTween {
	// Sets the alpha of the target's sprite colour.
	public static void FadeTo (GameObject target, float alpha, float time) {
		target.GetComponent<SpriteRenderer> ().color.a = alpha;
	}
	// Starts at the scale and brings the object back to its own after time seconds.
	public static void ScaleFrom (GameObject target, Vector3 scale, float time) {
		Vector3 own = target.transform.localScale;
		target.transform.localScale = scale;
		Task.Delay ((int) (time * 1000)).ContinueWith (task => target.transform.localScale = own);
	}
}
