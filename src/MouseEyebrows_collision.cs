/*
 * At Start the script counts the objects tagged collisionName. Each one touched by this trigger
 * plays the parent's Run animation and this object's audio, loses its collider and gains gravity.
 * Half a second later setEnable returns to Idle, fades the object and decrements the count. When
 * the count reaches zero, Update calls complete, which writes this object's step values into
 * Spa_Control, and then destroys all the tagged objects.
 */
using UnityEngine;

public class MouseEyebrows_collision : MonoBehaviour {
	private Collider2D other;
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public Spa_Control control;
	public int intArrow;
	public int intMouse;
	public int intButton;	
	public int intImage; 
	public GameObject eyesbrows;
	public GameObject nail;
	public bool flag = true;
	// Use this for initialization
	public virtual	void Start () {
		control = GameObject.Find("GM").GetComponent<Spa_Control>();
		listObj = GameObject.FindGameObjectsWithTag(collisionName);
		count = listObj.Length;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (count == 0) {
			complete();
			foreach(GameObject obj in listObj){
				Destroy(obj);
			}
		}
	}
	public virtual void complete(){
		// Setting the count to -1 keeps Update from completing again in later frames.
		count = -1;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intArrow = intArrow;		
		control.intImage = intImage; 
		if (gameObject.transform.parent.name == "mouse6") {
			GameObject _sound = GameObject.Find("audio").transform.FindChild("sau_chai_long").gameObject;
			_sound.audio.Play();
			// Two seconds after mouse6 completes, the SelectRoom scene is loaded.
			Invoke("SelectRoom",2.0f);
		}
		if (gameObject.transform.parent.name == "mouse8") {
			GameObject _sound = GameObject.Find("audio").transform.FindChild("sau_khi_cat_mong").gameObject;
			_sound.audio.Play();
		}
	}
	
	public void OnTriggerStay2D (Collider2D other)
	{

		if (other.gameObject.tag == collisionName&&flag==true) {
			transform.parent.gameObject.GetComponent<Animator>().Play("Run");
			Invoke("setEnable",0.5f);
			flag = false;
			other.gameObject.collider2D.enabled = false;		
			// The flag blocks new contacts until setEnable runs, so the collider stored here is
			// the one setEnable fades.
			this.other = other;
			if(!audio.isPlaying)
			{
				audio.Play();
			}
			other.GetComponent<Rigidbody2D>().gravityScale = 1;			
		}
	}
	
	public void setEnable(){
		if (flag==false) {
			flag = true;
			if(this != null){
				var animComponent = GetComponentInParent<Animator>();
				if(animComponent != null){
					animComponent.Play("Idle");
				}
			}
			Spa_Control.MaskOpacity(other.gameObject,0,0.5f);
			count--;
		}
	}
	
	void SelectRoom(){		
		Application.LoadLevel("SelectRoom");
	}
}
