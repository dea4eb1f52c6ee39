/*
 * When a collider named "bottle" enters, this script plays bop_dau_goi, starts the bottle's
 * animation and moves the shared Spa_Control to the next step values.
 */
using UnityEngine;

public class Bottle_Collision : MonoBehaviour {
	public Spa_Control control;
	void Start(){
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.name == "bottle") {
			GameObject _sound = GameObject.Find ("audio").transform.FindChild("bop_dau_goi").gameObject;
			_sound.audio.Play();
			// The animation starts here because the Animator on the entering bottle is switched
			// on.
			other.gameObject.GetComponent<Animator>().enabled = true;
			Complete();
		}
	}
	void Complete(){
		control.intArrow = 6;
		control.intButton = 3;
		control.intImage = 3;
		control.intMouse = 0;
		
	}
}
