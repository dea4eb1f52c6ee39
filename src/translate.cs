using UnityEngine;

public class translate : MonoBehaviour {

	[SerializeField]
	public GameObject bg2;

	float speed = 150f;

	// Use this for initialization
	void Start () {
		bg2 = GameObject.Find ("bg2");
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown() {
		// The same script serves both buttons, picked by object name.
		if (name == "next") {

			// Each click moves by one fixed time step's worth of speed, so the step size is the same
			// at any frame rate.
			if (bg2.transform.position.x < 29f)
				bg2.transform.Translate (Vector3.right * speed * Time.fixedDeltaTime);
			
		} 

		if (name == "back") {

			if (bg2.transform.position.x > -29f)
				bg2.transform.Translate (Vector3.left * speed * Time.fixedDeltaTime);
		}

	}
}
