using UnityEngine;

public class Dryer_Collision : MonoBehaviour {
	public Check_Variable check;
	public Spa_Control control;
	public GameObject nail;
	public GameObject _long;
	
	void Start () {
		nail = GameObject.Find("nail");
		check = GameObject.Find ("wind").GetComponent<Check_Variable> ();
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
		_long = GameObject.Find("long");
	}
	
	// Update is called once per frame
	void Update () {
		// Complete is called once, in the first frame in which the count equals exactly 10; the
		// dryer then stops checking, so the later steps keep their values.
		if (check.wind == 10) {
			Complete();
			enabled = false;
			
		}
	}
	
	/// <summary>
	/// Each entry by an object named "wind" adds one to the count on the "wind" object's
	/// Check_Variable.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.name == "wind") {
			check.wind += 1;		}
	}
	/// <summary>
	/// Swaps mc_bath_1 for mc_bath_2, shows every child of nail and long at scale 1, and moves to
	/// arrow 8.
	/// </summary>
	void Complete(){
		GameObject mc_bath_2 = GameObject.Find("mc_bath_2");
		mc_bath_2.transform.localScale = new Vector3 (1, 1, 1);
		GameObject mc_bath_1 = GameObject.Find("mc_bath_1");
		mc_bath_1.transform.localScale = new Vector3 (0, 0, 0);
		control.intArrow = 8;
		control.intButton = 5;
		control.intImage = 5;
		control.intMouse = 0;
		foreach(Transform obj in nail.transform){
			obj.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		}
		foreach(Transform obj in _long.transform){
			obj.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		}
	}
}
