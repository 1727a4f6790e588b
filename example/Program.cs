// The start: plays the engine's part once through the game, printing the state after each step.
using System;
using UnityEngine;

// Make reuses any object already at a path, so the later Make calls find the objects GameStart
// builds here.
GameStart ();
GameObject sound = Make ("Sound"), menu = Make ("Menu");
// Per the tests the first click gives volume 0 and alpha 0.5, and the second puts both back to 1.
foreach (string turn in new[] { "off", "on" })
	Step ("sound " + turn, sound, () => $"volume {AudioListener.volume}, alpha {Alpha (sound)}");
// Stop_ani is sent instead of a click, as an animation event would call it.
Step ("menu animation ends", menu, () => $"Animator enabled {menu.GetComponent<Animator> ().enabled}", "Stop_ani");
foreach (string page in new[] { "like", "more", "rate" })
	Step (page, Make (page), () => Application.openedURL);
// Play loads Scene1, which empties the scene list, so each later object is built anew.
Step ("play", Make ("Play"), () => Application.loadedLevelName);

Scene1 ();
GameObject g2 = Make ("g2");
// Choose_Body.Name_Body is static, so it outlives the scene being cleared and decides which body
// Scene2 shows.
Step ("pick g2", g2, () => $"{Application.loadedLevelName}, Name_Body {Choose_Body.Name_Body}, sound {g2.GetComponent<AudioSource> ().isPlaying}");

Scene2 ();
Console.WriteLine ($"scene2 starts: body {Shown ("Body")}");
// A tool's icons show only once it is opened, and the first pick from group 1 unlocks tool 2.
foreach (string click in new[] { "Tool/1", "Icon/1/b", "Tool/2", "Icon/2/c" })
	Step ("click " + click, Make ("Menu/" + click), () => $"icons {Shown ("Menu/Icon")}, shirt {Shown ("Character/Shirt")}, hair {Shown ("Character/Hair")}, {Tools ()}");
GameObject bottle = Make ("SpaParrent/Spa/Bottle"), spa = Make ("SpaParrent/Spa");
// With the camera at (0, 0, -10), size 5 and an 800 x 600 screen, one pixel is 10 / 600 units, so
// (460, 360) maps to x = (460 - 400) / 60 = 1 and y = 1.
Input.mousePosition = new Vector3 (460, 360, 0);
foreach (GameObject obj in new[] { bottle, Make ("Hand") }) {
	GameObject other = obj == bottle ? Make ("SpaParrent/Spa/Hair") : Make ("Character/Cream");
	obj.SendMessage ("OnMouseDown");
	obj.SendMessage ("OnMouseDrag");
	// Messages go both ways, as each collider's scripts get the trigger: the hair has no script,
	// while the cream fades 1/200 per hand step and is gone after 200.
	for (int i = 0; i < 200; i++) {
		obj.SendMessage ("OnTriggerStay2D", other.GetComponent<Collider2D> ());
		other.SendMessage ("OnTriggerStay2D", obj.GetComponent<Collider2D> ());
	}
	Console.WriteLine ($"{obj.name} pressed, dragged to {obj.transform.position}, 200 steps on {other.name}: its alpha {Alpha (other)}, hint {Shown ("SpaParrent/Spa/MuiTen1")}");
	// Per the tests, the bottle's release returns it to (3, -2, 0) and hides the spa, and each
	// release unlocks the next tool.
	Step (obj.name + " released", obj, () => $"at {obj.transform.position}, spa {spa.activeSelf}, {Tools ()}", "OnMouseUp");
}
GameObject button = Make ("Show");
Btn_Show show = button.GetComponent<Btn_Show> ();
Step ("show", button, () => $"body {show.charac1.activeSelf}, menu {show.menu.activeSelf}, background {show.bg.activeSelf}, panel {show.show.activeSelf}, button {button.GetComponent<SpriteRenderer> ().enabled}");
Step ("replay", Make ("Panel/Replay"), () => Application.loadedLevelName);

// Sends the message and prints what the objects then hold.
void Step (string name, GameObject obj, Func<string> state, string message = "OnMouseDown") {
	// The stub's SendMessage runs any returned routine to its end before returning, so the state
	// printed next is final.
	obj.SendMessage (message);
	Console.WriteLine ($"{name}: {state ()}");
}

float Alpha (GameObject obj) { return obj.GetComponent<SpriteRenderer> ().color.a; }
string Tools () { return $"arrows {Shown ("Menu/MuiTen")}, tools open {Shown ("Menu/Tool", true)}"; }

// The names of the object's active children, or of those whose collider is on.
string Shown (string path, bool collider = false) {
	string names = "";
	// Enumerates the transform's children list, inactive ones included; a missing path is created
	// empty and prints [].
	foreach (Transform child in Make (path).transform)
		if (collider ? child.GetComponent<BoxCollider2D> ().enabled : child.gameObject.activeSelf) names += " " + child.name;
	return $"[{names.Trim ()}]";
}

public partial class Program {
	// Finds the object at the '/'-separated path, making what is missing, and adds the components to it.
	public static GameObject Make (string path, params Type[] components) {
		GameObject obj = null;
		foreach (string name in path.Split ('/')) {
			// Roots are looked up through GameObject.Find, which skips inactive objects, so an
			// inactive root gets a second, new object; children are found whether active or not.
			Transform child = obj == null ? GameObject.Find (name)?.transform : obj.transform.FindChild (name);
			if (child == null) {
				child = new GameObject (name).transform;
				child.parent = obj?.transform;
			}
			obj = child.gameObject;
		}
		// Components are added on every call, even to an object that already has them;
		// GetComponent then returns the first.
		foreach (Type type in components)
			obj.AddComponent (type);
		return obj;
	}

	// The scenes' objects, started as the engine would.
	public static void GameStart () {
		Make ("Sound", typeof (SpriteRenderer), typeof (Btn_Sound));
		Make ("Menu", typeof (Animator), typeof (Menu_Stop_Ani));
		Make ("like", typeof (like));
		Make ("more", typeof (more)).SendMessage ("Start");
		Make ("rate", typeof (rate));
		Make ("Play", typeof (Btn_Play));
	}

	public static void Scene1 () {
		for (int i = 1; i <= 3; i++)
			Make ("g" + i, typeof (AudioSource), typeof (Choose_Body)).GetComponent<AudioSource> ().clip = new AudioClip { length = 0.3f };
	}

	public static void Scene2 () {
		Make ("Camera", typeof (Camera)).transform.position = new Vector3 (0, 0, -10);
		for (int i = 1; i <= 6; i++) {
			// Integer division maps i = 1..6 to g1, g1, g2, g2, g3, g3, making three bodies.
			Make ("Body/g" + (i + 1) / 2);
			Make ("Menu/MuiTen/" + i).SetActive (i == 1);
			Make ("Menu/Tool/" + i, typeof (BoxCollider2D), typeof (Icon_Tool_1_2)).GetComponent<BoxCollider2D> ().enabled = i == 1;
		}
		foreach (string item in new[] { "1/a", "1/b", "2/c", "2/d" }) {
			Make ("Character/" + (item[0] == '1' ? "Shirt/" : "Hair/") + item[2]);
			Make ("Menu/Icon/" + item, typeof (AudioSource), typeof (Click_1_2));
		}
		Make ("SpaParrent/Spa/Hair", typeof (BoxCollider2D), typeof (SpriteRenderer)).tag = "ChanLong";
		Make ("SpaParrent/Spa/MuiTen1/2");
		GameObject bottle = Make ("SpaParrent/Spa/Bottle", typeof (BoxCollider2D), typeof (SpriteRenderer), typeof (AudioSource), typeof (BinhXit));
		bottle.transform.position = new Vector3 (3, -2, 0);
		Make ("SpaParrent/Spa/Bottle/xit").SetActive (false);
		BinhXit spray = bottle.GetComponent<BinhXit> ();
		(spray.spa, spray.muiTen, spray.tool5) = (Make ("SpaParrent/Spa"), Make ("Menu/MuiTen/5"), Make ("Menu/Tool/5"));
		Make ("Hand", typeof (CircleCollider2D), typeof (AudioSource), typeof (BanTay));
		GameObject cream = Make ("Character/Cream", typeof (BoxCollider2D), typeof (SpriteRenderer), typeof (KemBoi_control));
		Btn_Show show = Make ("Show", typeof (CircleCollider2D), typeof (SpriteRenderer), typeof (Btn_Show)).GetComponent<Btn_Show> ();
		(show.charac1, show.menu, show.bg, show.show) = (Make ("Body", typeof (Default_Body)), Make ("Menu"), Make ("Background"), Make ("Panel"));
		Make ("Panel/Replay", typeof (Btn_Replay));
		show.show.SetActive (false);
		foreach (GameObject obj in new[] { show.charac1, bottle, cream })
			obj.SendMessage ("Start");
	}
}
