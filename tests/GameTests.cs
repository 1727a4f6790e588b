// The jobs on the example's scenes, in one class as they share static state.
using System;
using UnityEngine;
using Xunit;
using static Program;

/// <summary>
/// xUnit makes a new instance for each test and runs one class's tests one after another, so this
/// constructor clears the scene first; statics such as Choose_Body.Name_Body and
/// AudioListener.volume are not reset.
/// </summary>
public class GameTests {
	public GameTests () { Application.LoadLevel ("Test"); }

	static bool On (string path) { return Make (path).activeSelf; }
	static float Alpha (string path) { return Make (path).GetComponent<SpriteRenderer> ().color.a; }
	static GameObject Click (string path) {
		GameObject obj = Make (path);
		// Click stands in for a press: OnMouseDown only, with no release.
		obj.SendMessage ("OnMouseDown");
		return obj;
	}
	/// <summary>
	/// A tool counts as unlocked only when both its collider is on and its arrow shows.
	/// </summary>
	static bool Unlocked (string tool) { return Make ("Menu/Tool/" + tool).GetComponent<BoxCollider2D> ().enabled && On ("Menu/MuiTen/" + tool); }

	static void Touch (GameObject obj, string other, int steps = 1) {
		// Sends to obj alone; the other object's scripts hear nothing.
		for (int i = 0; i < steps; i++) obj.SendMessage ("OnTriggerStay2D", Make (other).GetComponent<Collider2D> ());
	}

	// Drags to screen (460, 360): world (1, 1) under the camera at z -10.
	static Vector3 Drag (GameObject obj) {
		Input.mousePosition = new Vector3 (460, 360, 0);
		obj.SendMessage ("OnMouseDrag");
		return obj.transform.position;
	}

	[Fact]
	public void Play () {
		GameStart ();
		Click ("Play");
		Assert.Equal ("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void PickABody () {
		Scene1 ();
		DateTime click = DateTime.Now;
		GameObject g2 = Click ("g2");
		// 0.3 s: the example's click sound.
		Assert.True ((DateTime.Now - click).TotalSeconds >= 0.3);
		Assert.Equal (("g2", "Scene2", true), (Choose_Body.Name_Body, Application.loadedLevelName, g2.GetComponent<AudioSource> ().isPlaying));
	}

	[Fact]
	public void ShowThePickedBody () {
		// Set before Scene2, whose Start calls read it.
		Choose_Body.Name_Body = "g3";
		Scene2 ();
		Assert.True (On ("Body/g3") && !On ("Body/g1"));
	}

	[Fact]
	public void OpenATool () {
		Scene2 ();
		Click ("Menu/Tool/1");
		Assert.True (On ("Menu/Icon/1"));
		// Opening tool 1 turns its own collider and arrow off.
		Assert.False (On ("Menu/Icon/2") || On ("Menu/MuiTen/1") || Make ("Menu/Tool/1").GetComponent<BoxCollider2D> ().enabled);
	}

	[Fact]
	public void DressUpUnlocksTheNextToolOnTheFirstPick () {
		Scene2 ();
		GameObject shirt = Click ("Menu/Icon/1/b");
		Assert.True (shirt.GetComponent<AudioSource> ().isPlaying && On ("Character/Shirt/b") && Unlocked ("2"));
		Assert.False (On ("Character/Shirt/a") || Unlocked ("3"));
		// Hiding arrow 2 by hand shows whether a second pick of the same icon unlocks again; it
		// must not.
		Make ("Menu/MuiTen/2").SetActive (false);
		Click ("Menu/Icon/1/b");
		Assert.False (Unlocked ("2"));
		Click ("Menu/Icon/2/c");
		Assert.True (On ("Character/Hair/c") && !On ("Character/Hair/d") && On ("Character/Shirt/b") && Unlocked ("3"));
	}

	[Fact]
	public void SprayTheLegHairAway () {
		Scene2 ();
		GameObject bottle = Make ("SpaParrent/Spa/Bottle");
		// No spray when not pressed or not over ChanLong: 100 steps fade the hair to 0.5.
		Touch (bottle, "SpaParrent/Spa/Hair");
		Click ("SpaParrent/Spa/Bottle");
		// Pressing the bottle hides the hint arrow.
		Assert.False (On ("SpaParrent/Spa/MuiTen1/2"));
		// Dragging puts the bottle at the mouse's world x and y, with z -5.
		Assert.Equal (new Vector3 (1, 1, -5), Drag (bottle));
		Touch (bottle, "Character/Cream");
		Touch (bottle, "SpaParrent/Spa/Hair", 100);
		Assert.Equal (0.5f, Alpha ("SpaParrent/Spa/Hair"));
		Assert.True (On ("SpaParrent/Spa/Bottle/xit") && bottle.GetComponent<AudioSource> ().isPlaying);
		// Another 100 steps reach 200: the hair is gone and the bottle's sprite is hidden.
		Touch (bottle, "SpaParrent/Spa/Hair", 100);
		Assert.False (Alpha ("SpaParrent/Spa/Hair") > 0 || bottle.GetComponent<SpriteRenderer> ().enabled);
		bottle.SendMessage ("OnMouseUp");
		Assert.Equal (new Vector3 (3, -2, 0), bottle.transform.position);
		Assert.True (bottle.GetComponent<SpriteRenderer> ().enabled && Unlocked ("5") && !On ("SpaParrent/Spa"));
	}

	[Fact]
	public void RubTheCreamIn () {
		Scene2 ();
		GameObject hand = Make ("Hand"), cream = Make ("Character/Cream");
		AudioSource sound = hand.GetComponent<AudioSource> ();
		// The hand keeps z 0, unlike the bottle's -5.
		Assert.Equal (new Vector3 (1, 1, 0), Drag (hand));
		Touch (hand, "Character/Cream");
		Assert.True (sound.isPlaying);
		hand.SendMessage ("OnTriggerExit2D", cream.GetComponent<Collider2D> ());
		Assert.False (sound.isPlaying);
		// Only the hand rubs; released before the cream is gone, nothing unlocks.
		Touch (cream, "SpaParrent/Spa/Hair", 200);
		// 199 steps leave the cream at alpha 1/200, so the release unlocks nothing.
		Touch (cream, "Hand", 199);
		hand.SendMessage ("OnMouseUp");
		Assert.False (Unlocked ("6") || Alpha ("Character/Cream") == 0);
		// The 200th step clears the cream; the hand's touch plays its sound, and the release then
		// stops it and unlocks tool 6.
		Touch (cream, "Hand");
		Touch (hand, "Character/Cream");
		hand.SendMessage ("OnMouseUp");
		Assert.True (Alpha ("Character/Cream") == 0 && Unlocked ("6") && !sound.isPlaying);
	}

	[Fact]
	public void SoundOffAndOn () {
		GameStart ();
		Click ("Sound");
		// Tuples compare item by item, so one assert checks both values.
		Assert.Equal ((0f, 0.5f), (AudioListener.volume, Alpha ("Sound")));
		Click ("Sound");
		Assert.Equal ((1f, 1f), (AudioListener.volume, Alpha ("Sound")));
	}

	[Fact]
	public void ShowTheFinishedLook () {
		Scene2 ();
		Btn_Show show = Make ("Show").GetComponent<Btn_Show> ();
		Click ("Show");
		// Showing hides the body, menu and background, opens the panel and turns the button off.
		Assert.False (show.charac1.activeSelf || show.menu.activeSelf || show.bg.activeSelf || !show.show.activeSelf);
		Assert.False (show.GetComponent<CircleCollider2D> ().enabled || show.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void ReplayThrowsWithNoCharacter () {
		Scene2 ();
		Click ("Show");
		GameObject replay = Click ("Panel/Replay");
		Assert.Equal ("GameStart", Application.loadedLevelName);
		// The first click loaded GameStart and emptied the scene; the stub's SendMessage passes
		// the exception through unwrapped, so the test sees NullReferenceException itself.
		Assert.Throws<NullReferenceException> (() => replay.SendMessage ("OnMouseDown"));
	}

	[Fact]
	public void StopTheMenuAnimation () {
		GameStart ();
		Make ("Menu").SendMessage ("Stop_ani");
		Assert.False (Make ("Menu").GetComponent<Animator> ().enabled);
	}

	[Theory]
	[InlineData ("like", "Jalvonix?fref=ts")]
	[InlineData ("more", "PrincessTanningSolarium&device=UNITY_ANDROID")]
	[InlineData ("rate", "details?id=com.jalvonix.PrincessTanningSolarium")]
	public void OpenAPage (string button, string page) {
		GameStart ();
		Click (button);
		// Only the end of the address is checked.
		Assert.EndsWith (page, Application.openedURL);
	}
}
