using UnityEngine;

/// <summary>
/// The game manager (GM): holds the shared step and shows it every frame.
/// </summary>
public class Spa_Control : MonoBehaviour {
	public int intMouse;
	public int intButton;
	public int intArrow;
	public int intImage;
	public int i_mask_nail;
	public int intNail_1;
	public int intNail_2;
	public int intNail_3;

	// Update is called once per frame
	void Update () {
		Show ("button", "btn" + intButton);
		Show ("arrow", "arrow" + intArrow);
		Show ("image", "image" + intImage);
		// The tools stay active; only the chosen one's collision child is.
		foreach (Transform obj in GameObject.Find ("mouse").transform) {
			obj.FindChild ("collision").gameObject.SetActive (obj.name == "mouse" + intMouse);
		}
	}

	/// <summary>
	/// Of the children of parent, only the one named child is active.
	/// </summary>
	void Show (string parent, string child) {
		foreach (Transform obj in GameObject.Find (parent).transform) {
			obj.gameObject.SetActive (obj.name == child);
		}
	}

	/// <summary>
	/// Fades obj to opacity over time seconds.
	/// </summary>
	public static void MaskOpacity (GameObject obj, float opacity, float time) {
		iTween.FadeTo (obj, opacity, time);
	}
}
