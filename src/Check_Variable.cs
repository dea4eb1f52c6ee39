using UnityEngine;

/// <summary>
/// Holds the wind count that Dryer_Collision adds to and tests against 10.
/// </summary>
public class Check_Variable : MonoBehaviour {
	public int wind;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
