/*
 * On click, the button copies its Inspector-set step values into the shared Spa_Control, shows the
 * tooth for btn5 and plays normal_button, plus voi_hoa_sen for three named buttons. Each frame it
 * also stops voi_hoa_sen while certain buttons are active. Those buttons are looked up in Start
 * for BathRoom or ManicureRoom, and Update reads them only in the same scene.
 */
using UnityEngine;

public class Button_Enable : MonoBehaviour {
	
	public Spa_Control control;
	/// <summary>
	/// These values replace all eight matching fields of Spa_Control on every click, zeros
	/// included, so unset fields clear what another script had written.
	/// </summary>
	public int intMouse;
	public int intButton;
	public int intArrow;
	public int intImage;
	public int i_mask_nail;
	public int intNail_1;
	public int intNail_2;
	public int intNail_3;
	
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn4;
	public GameObject btn33;
	
	void Start(){
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
		// Lookups depend on the loaded scene name; in any other scene these fields keep their
		// Inspector values and Update does not read them.
		if(Application.loadedLevelName=="BathRoom")
		{
			btn1 = GameObject.Find("button").transform.FindChild("btn1").gameObject;
			btn2 = GameObject.Find("button").transform.FindChild("btn2").gameObject;
			btn4 = GameObject.Find("button").transform.FindChild("btn4").gameObject;
		}
		if(Application.loadedLevelName=="ManicureRoom")
		{
			btn33 = GameObject.Find("button").transform.FindChild("btn33").gameObject;
		}
	}
	void Update(){
		if (Application.loadedLevelName == "BathRoom") {
			// While btn2 or btn4 is active, the clip is stopped every frame, so a voi_hoa_sen
			// started in OnMouseDown cannot keep playing alongside them.
			if (btn2.gameObject.activeSelf|| btn4.activeSelf) {
				GameObject _sound = GameObject.Find ("audio").transform.FindChild("voi_hoa_sen").gameObject;
				_sound.audio.Stop();
			}
		}
		if (Application.loadedLevelName == "ManicureRoom") {
			if(btn33.gameObject.activeSelf)
			{
				GameObject _sound = GameObject.Find ("audio").transform.FindChild("voi_hoa_sen").gameObject;
				_sound.audio.Stop();
			}
		}
	}
	void OnMouseDown(){
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intArrow = intArrow;
		control.intImage = intImage;
		control.i_mask_nail = i_mask_nail;
		control.intNail_1 = intNail_1;
		control.intNail_2 = intNail_2;
		control.intNail_3 = intNail_3;

		if (name == "btn5") {
			GameObject tooth = GameObject.Find("mc_bath_2").transform.FindChild("tooth").gameObject;
			tooth.SetActive(true);
		}
		
		GameObject _sound_normal = GameObject.Find ("audio").transform.FindChild("normal_button").gameObject;
		_sound_normal.audio.Play();
		// These three names play voi_hoa_sen on top of the normal_button click sound.
		if (name == "btn1" || name == "btn111" || name == "btn22") {
			GameObject _sound = GameObject.Find ("audio").transform.FindChild ("voi_hoa_sen").gameObject;
			_sound.audio.Play ();
		}
	}

}
