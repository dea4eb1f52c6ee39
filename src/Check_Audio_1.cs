using UnityEngine;

public class Check_Audio_1 : MonoBehaviour {
	public GameObject mouse1;
	public GameObject mouse111;
	void Start(){
		mouse1 = GameObject.Find("mouse1").transform.FindChild("collision").gameObject;
		mouse111 = GameObject.Find("mouse111").transform.FindChild("collision").gameObject;
	}
	/// <summary>
	/// Checked every frame: the shower sound plays while mouse1's collision child is active, started
	/// only when it is not already playing, and stops otherwise.
	/// </summary>
	void Update(){
		if(mouse1.activeSelf){
			GameObject _sound = GameObject.Find("audio").transform.FindChild("voi_hoa_sen").gameObject;
			if (!_sound.audio.isPlaying)
				_sound.audio.Play();
		}
		else {
			GameObject _sound = GameObject.Find("audio").transform.FindChild("voi_hoa_sen").gameObject;
			_sound.audio.Stop();
		}
	
	}
}
