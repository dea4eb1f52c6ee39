using UnityEngine;

/// <summary>
/// Keeps the base counting logic; its methods only forward to the base class.
/// </summary>
public class Eyebrows : MouseEyebrows_collision{
	
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
	/// <summary>
	/// "new" hides the base method, which is not virtual.
	/// </summary>
	new void OnTriggerStay2D (Collider2D other){
		base.OnTriggerStay2D(other);
		}
}
