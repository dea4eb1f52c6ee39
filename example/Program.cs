using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads SelectRoom and plays a stretch of the bath as a player would.
/// </summary>
public static class Program {
	public static void Main () {
		Rooms.Register ();
		Application.LoadLevel ("SelectRoom");
		Application.Frame (2);
		Play ("pet_2", "OnTriggerEnter2D", "Bath");
		Play ("tub", "OnTriggerEnter2D", "bathtub");
		Play ("btn1", "OnMouseDown", null);
		foreach (GameObject mask in GameObject.FindGameObjectsWithTag ("mask1")) {
			GameObject.Find ("mouse1").transform.FindChild ("collision").gameObject.SendMessage ("OnTriggerStay2D", mask.collider2D);
			Application.Frame (30);
		}
		Print ("mouse1 rubbed");
	}

	/// <summary>
	/// Sends the message to the object named target, with the collider of the object named other,
	/// then runs two frames.
	/// </summary>
	static void Play (string target, string message, string other) {
		GameObject.Find (target).SendMessage (message, other == null ? null : GameObject.Find (other).collider2D);
		Application.Frame (2);
		Print (target + " " + message);
	}

	static void Print (string what) {
		Spa_Control control = GameObject.Find ("GM")?.GetComponent<Spa_Control> ();
		string step = control == null ? "" : "step (arrow/button/image/mouse) " + control.intArrow + "/" + control.intButton + "/" + control.intImage + "/" + control.intMouse + ", ";
		string playing = string.Join (" ", Rooms.sounds.Where (name => GameObject.Find (name)?.audio.isPlaying == true));
		Console.WriteLine (what + ": " + Application.loadedLevelName + ", " + step + "playing: " + playing);
	}
}
