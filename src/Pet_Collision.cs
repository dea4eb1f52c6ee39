/*
 * Cycles a pet through four rooms. Touching a tagged room trigger sets one of four static flags
 * and loads that room's scene. Each frame, every set flag disables its own room's collider,
 * enables the next room's collider and swaps which of the pet's four child markers is shown. Start
 * must resolve the pet and the tagged objects before Update uses them.
 */
using UnityEngine;

public class Pet_Collision : MonoBehaviour {

	[SerializeField]
	public GameObject pet, g1, g2, g3, g4;
	[SerializeField]
	public GameObject bath_1, nail_2, makeup_3, dressup_4;
	/// <summary>
	/// These flags are static, so they keep their values across scene loads. Update applies them in
	/// order 1 to 4, so a later flag can override an earlier one: with check_1 and check_4 both
	/// set, bath_1's collider ends up enabled.
	/// </summary>
	public static bool check_1, check_2, check_3, check_4;
	public GameObject music_2;

	// Use this for initialization
	void Start () {
		pet = GameObject.Find ("pet_2");
		// If pet_2 or the named child is missing, the chained access throws a
		// NullReferenceException.
		g1 = GameObject.Find ("pet_2").transform.FindChild ("g1").gameObject;
		g2 = GameObject.Find ("pet_2").transform.FindChild ("g2").gameObject;
		g3 = GameObject.Find ("pet_2").transform.FindChild ("g3").gameObject;
		g4 = GameObject.Find ("pet_2").transform.FindChild ("g4").gameObject;
		bath_1 = GameObject.FindWithTag ("Bath");
		nail_2 = GameObject.FindWithTag ("Nail");
		makeup_3 = GameObject.FindWithTag ("Makeup");
		dressup_4 = GameObject.FindWithTag ("Dressup");

	}
	
	// Update is called once per frame
	void Update () {

		// Below local y -1.2 the pet ignores physics forces. For example, y = -1.5 makes it
		// kinematic, and y = 0 does not.
		if (pet.transform.localPosition.y < -1.2f || pet.transform.localPosition.y < -3f) {
			pet.GetComponent<Rigidbody2D>().isKinematic = true;
		} else {
			pet.GetComponent<Rigidbody2D>().isKinematic = false;
		}

		if (check_1) {
			bath_1.collider2D.enabled = false;
			nail_2.collider2D.enabled = true;
			
			g1.SetActive (false);
			g2.SetActive (true);
		} 

		if (check_2) {
			nail_2.collider2D.enabled = false;
			makeup_3.collider2D.enabled = true;

			g2.SetActive (false);
			g3.SetActive (true);
		} 

		if (check_3) {
			makeup_3.collider2D.enabled = false;
			dressup_4.collider2D.enabled = true;

			g3.SetActive (false);
			g4.SetActive (true);
		} 

		if (check_4) {
			dressup_4.collider2D.enabled = false;
			bath_1.collider2D.enabled = true;
			
			g4.SetActive (false);
			g1.SetActive (true);
		} 
			
	}

	void OnTriggerEnter2D(Collider2D col) {
		// Each trigger sets its own flag and clears the next room's flag, keeping that step's
		// unlock from being undone by a stale later one; the bath, where a new round starts, clears
		// all the later ones.
		if (col.gameObject.tag == "Bath") {
			check_1 = true;
			check_2 = false;
			check_3 = false;
			check_4 = false;

			Application.LoadLevel ("BathRoom");
		} 

		if (col.gameObject.tag == "Nail") {
			check_2 = true;
			check_3 = false;

			Application.LoadLevel ("ManicureRoom");
		} 

		if (col.gameObject.tag == "Makeup") {
			check_3 = true;
			check_4 = false;

			Application.LoadLevel ("MakeupRoom");
			GameObject music = GameObject.FindWithTag("Music");
			Destroy(music);
		} 

		if (col.gameObject.tag == "Dressup") {
			check_4 = true;
			check_1 = false;

			Application.LoadLevel ("DressingRoom");
		} 

	}



}
