/*
 * When a trigger collider named "bathtub" enters, this script hides the black1 child of mc, shows
 * mc_bath_1 at full scale, and shrinks and deactivates its own object. It then writes the next
 * step values into the Spa_Control on the GM-tagged object and plays vao_bon_tam.
 */
using UnityEngine;

public class Bathtub_Collision : MonoBehaviour {
	public GameObject mc_bath_1;
	public Spa_Control control;
	
	void Start(){
		mc_bath_1 = GameObject.Find ("mc_bath_1");
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.name == "bathtub") {
			GameObject black = GameObject.Find ("mc").transform.FindChild("black1").gameObject;
			black.SetActive (false);
			mc_bath_1.transform.localScale = new Vector3 (1, 1, 1);
			gameObject.transform.localScale = new Vector3(0,0,1);
			// Deactivating the object does not stop this method, so Complete and the sound still
			// run during this call.
			gameObject.SetActive(false);
			Complete();
			GameObject _sound = GameObject.Find ("audio").transform.FindChild("vao_bon_tam").gameObject;
			_sound.audio.Play();
		}
	}
	void Complete(){
		control.intArrow = 4;
		control.intButton = 1;
		control.intImage = 1;
		control.intMouse = 0;
		
	}
}
