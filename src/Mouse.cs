/*
 * This script adds effects, chosen by the parent's name, to the shared completion step. mouse1 and
 * mouse4 play a sound. mouse111 swaps the water sprites, hides black1 and plays a sound. mouse5
 * schedules Foams_2 one second later to fade foams_2, hide the tooth and set the next step.
 */
using UnityEngine;

public class Mouse : MouseEyebrows_collision {
	public override void complete ()
	{
		base.complete ();
		if (transform.parent.name == "mouse1") {
			GameObject _sound = GameObject.Find("sau_voi_hoa_sen");
			_sound.audio.Play();
		}
		if (transform.parent.name == "mouse111") {
			GameObject _new_water = GameObject.Find ("water_2");
			// A duration of 0 makes the swap immediate: water_2 goes to full alpha and water_1 to
			// zero.
			iTween.FadeTo (_new_water, 1, 0);
			GameObject _water = GameObject.Find ("water_1");
			iTween.FadeTo (_water,0,0);
			GameObject black = GameObject.Find ("mc_bath_1").transform.FindChild("black1").gameObject;
			black.SetActive (false);
			GameObject _sound = GameObject.Find("sau_voi_hoa_sen");
			_sound.audio.Play();
		}
		if (transform.parent.name == "mouse5") {
			Invoke("Foams_2",1);
		}
		if (transform.parent.name == "mouse4") {
			GameObject _sound = GameObject.Find("sau_khan_lau");
			_sound.audio.Play();
		}

	}

	void Foams_2(){
		GameObject foams_2 = GameObject.Find ("foams_2");
		iTween.FadeTo(foams_2, 0, 1);
		GameObject tooth = GameObject.Find ("mc_bath_2").transform.FindChild ("tooth").gameObject;
		tooth.SetActive (false);
		control.intArrow = 11;
		control.intButton = 8;
		control.intImage = 8;
		control.intMouse = 0;		
	}
}
