using UnityEngine;
using System.Collections;

public class effects_btn : MonoBehaviour {
	
	public Collider2D collider2D;
	private float width;
	private float height;
	private Vector3 scale;
	
	
	void Start () {
		collider2D = gameObject.GetComponent<Collider2D>();
		width = collider2D.bounds.size.x;
		height = collider2D.bounds.size.y; 
		scale = transform.localScale;
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Plays the pop on every press, even if the previous one is still running.
	/// </summary>
	void OnMouseDown() {
		StartCoroutine(WaitAndShoot()); 
	}
	
	IEnumerator WaitAndShoot() {
		// Scales from half size back to the button's own scale over 0.2 seconds, set first so that
		// a press during the pop does not end it smaller; the following wait delays nothing else.
		transform.localScale = scale;
		iTween.ScaleFrom (gameObject, new Vector3(0.5f, 0.5f, 0), 0.2f);
		yield return new WaitForSeconds (0.5f);
		
	}
}
