using UnityEngine;

/// <summary>
/// The levels as the scripts look them up: only the objects that they find by name, tag or parent,
/// with the components and Inspector values that they read.
/// </summary>
public static class Rooms {
	public static string[] sounds = { "vao_bon_tam", "bop_dau_goi", "normal_button", "voi_hoa_sen", "sau_voi_hoa_sen", "sau_khan_lau", "sau_chai_long", "sau_khi_cat_mong" };

	public static void Register () {
		Application.scenes["SelectRoom"] = SelectRoom;
		Application.scenes["BathRoom"] = BathRoom;
		Application.scenes["ManicureRoom"] = ManicureRoom;
		Application.scenes["MakeupRoom"] = MakeupRoom;
	}

	public static GameObject Make (string name, GameObject parent = null, string tag = "Untagged") {
		GameObject obj = new GameObject (name);
		obj.tag = tag;
		if (parent != null) obj.transform.parent = parent.transform;
		return obj;
	}

	public static void SelectRoom () {
		GameObject pet = Make ("pet_2");
		pet.AddComponent<Rigidbody2D> ();
		pet.AddComponent<Collider2D> ();
		pet.AddComponent<Pet_Collision> ();
		for (int i = 1; i <= 4; i++) Make ("g" + i, pet).SetActive (i == 1);
		foreach (string tag in new[] { "Bath", "Nail", "Makeup", "Dressup" }) {
			Make (tag, null, tag).AddComponent<Collider2D> ().enabled = tag == "Bath";
		}
		Make ("music", null, "Music");
		Make ("bg2");
		foreach (string name in new[] { "next", "back" }) {
			GameObject btn = Make (name);
			btn.AddComponent<Collider2D> ();
			btn.AddComponent<translate> ();
			btn.AddComponent<effects_btn> ();
		}
	}

	public static void BathRoom () {
		GameObject mouse = Room ("btn1", "btn2", "btn4", "btn5", "btn111", "btn22");
		Tool<Mouse> (mouse, 1, 2);
		Tool<Mouse> (mouse, 111, 2);
		Tool<Mouse> (mouse, 4, 4);
		Tool<Mouse> (mouse, 5, 6);
		Tool<MouseEyebrows_collision> (mouse, 6, 9);
		Make ("shower").AddComponent<Check_Audio_1> ();
		Make ("black1", Make ("mc"));
		GameObject mc_bath_1 = Make ("mc_bath_1");
		mc_bath_1.transform.localScale = new Vector3 (0, 0, 0);
		Make ("black1", mc_bath_1);
		GameObject mc_bath_2 = Make ("mc_bath_2");
		mc_bath_2.transform.localScale = new Vector3 (0, 0, 0);
		Make ("tooth", mc_bath_2).SetActive (false);
		foreach (string name in new[] { "water_1", "water_2", "foams_2" }) Make (name).AddComponent<SpriteRenderer> ();
		GameObject.Find ("water_2").GetComponent<SpriteRenderer> ().color.a = 0;
		foreach (string name in new[] { "nail", "long" }) {
			GameObject parent = Make (name);
			for (int i = 1; i <= 2; i++) Make (name + i, parent).transform.localScale = new Vector3 (0, 0, 0);
		}
		Make ("tub").AddComponent<Bathtub_Collision> ();
		Make ("bathtub").AddComponent<Collider2D> ();
		Make ("head").AddComponent<Bottle_Collision> ();
		GameObject bottle = Make ("bottle");
		bottle.AddComponent<Collider2D> ();
		bottle.AddComponent<Animator> ().enabled = false;
		Make ("dryer").AddComponent<Dryer_Collision> ();
		GameObject wind = Make ("wind");
		wind.AddComponent<Collider2D> ();
		wind.AddComponent<Check_Variable> ();
	}

	public static void ManicureRoom () {
		Tool<MouseEyebrows_collision> (Room ("btn33", "btn22"), 8, 9);
	}

	public static void MakeupRoom () {
		Tool<Eyebrows> (Room (), 7, 9);
	}

	/// <summary>
	/// What every room has: the GM, the sounds, the buttons (each picks the tool of its number and
	/// hides itself), the numbered arrows and images, and the parent of the tools.
	/// </summary>
	static GameObject Room (params string[] buttons) {
		Make ("GM", null, "GM").AddComponent<Spa_Control> ();
		GameObject audio = Make ("audio");
		foreach (string name in sounds) Make (name, audio).AddComponent<AudioSource> ();
		GameObject button = Make ("button");
		foreach (string name in buttons) {
			GameObject btn = Make (name, button);
			btn.AddComponent<Collider2D> ();
			btn.AddComponent<effects_btn> ();
			btn.AddComponent<Button_Enable> ().intMouse = int.Parse (name.Substring (3));
		}
		GameObject arrow = Make ("arrow");
		GameObject image = Make ("image");
		for (int i = 0; i <= 11; i++) {
			Make ("arrow" + i, arrow);
			Make ("image" + i, image);
		}
		return Make ("mouse");
	}

	/// <summary>
	/// The tool mouse + number, whose collision child T rubs off three masks tagged mask + number and
	/// then moves the step to button and image next, arrow next + 3.
	/// </summary>
	static void Tool<T> (GameObject mouse, int number, int next) where T : MouseEyebrows_collision, new () {
		GameObject tool = Make ("mouse" + number, mouse);
		tool.AddComponent<Animator> ();
		GameObject collision = Make ("collision", tool);
		collision.AddComponent<AudioSource> ();
		collision.AddComponent<Collider2D> ();
		T rub = collision.AddComponent<T> ();
		rub.collisionName = "mask" + number;
		rub.intButton = rub.intImage = next;
		rub.intArrow = next + 3;
		for (int i = 0; i < 3; i++) {
			GameObject mask = Make ("mask" + number, null, "mask" + number);
			mask.AddComponent<Collider2D> ();
			mask.AddComponent<Rigidbody2D> ();
			mask.AddComponent<SpriteRenderer> ();
		}
	}
}
