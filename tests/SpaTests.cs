using UnityEngine;
using Xunit;

// The scene and Pet_Collision's flags are static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SpaTests {
	static Spa_Control control => GameObject.Find ("GM").GetComponent<Spa_Control> ();
	static int[] step => new[] { control.intArrow, control.intButton, control.intImage, control.intMouse };

	static void Load (string level, bool check_1 = false, bool check_2 = false) {
		Pet_Collision.check_1 = check_1;
		Pet_Collision.check_2 = check_2;
		Pet_Collision.check_3 = Pet_Collision.check_4 = false;
		Rooms.Register ();
		Application.LoadLevel (level);
		Application.Frame (2);
	}

	// Sends the message to the object named target, with the collider of the object named other.
	static void Send (string target, string message, string other = null) {
		GameObject.Find (target).SendMessage (message, other == null ? null : GameObject.Find (other).collider2D);
	}

	// Shows button btn + number, as the step before it would, and clicks it.
	static void Click (int number) {
		control.intButton = number;
		Application.Frame ();
		Send ("btn" + number, "OnMouseDown");
	}

	static bool Playing (string sound) {
		return GameObject.Find (sound).audio.isPlaying;
	}

	static GameObject Child (string parent, string name) {
		return GameObject.Find (parent).transform.FindChild (name).gameObject;
	}

	static float Alpha (GameObject obj) {
		return obj.GetComponent<SpriteRenderer> ().color.a;
	}

	// Picks tool mouse + number and rubs it over each of its masks not yet touched.
	static void Rub (int number) {
		control.intMouse = number;
		Application.Frame ();
		foreach (GameObject mask in GameObject.FindGameObjectsWithTag ("mask" + number)) {
			if (mask.collider2D.enabled) {
				Child ("mouse" + number, "collision").SendMessage ("OnTriggerStay2D", mask.collider2D);
				Application.Frame (30);
			}
		}
	}

	[Fact]
	public void PetCollision_ThePetOnADoorOpensItsRoomAndUnlocksTheNext () {
		Load ("SelectRoom");
		Send ("pet_2", "OnTriggerEnter2D", "Bath");
		Application.Frame ();
		Assert.Equal ("BathRoom", Application.loadedLevelName);
		Application.LoadLevel ("SelectRoom");
		Application.Frame (2);
		Assert.False (GameObject.Find ("Bath").collider2D.enabled);
		Assert.True (GameObject.Find ("Nail").collider2D.enabled);
		Assert.False (Child ("pet_2", "g1").activeSelf);
		Assert.True (Child ("pet_2", "g2").activeSelf);
	}

	[Fact]
	public void PetCollision_LaterFlagWins_KinematicBelowMinus1_2 () {
		Load ("SelectRoom", true, true);
		Assert.True (GameObject.Find ("Makeup").collider2D.enabled);
		Assert.False (GameObject.Find ("Nail").collider2D.enabled);
		Assert.True (Child ("pet_2", "g3").activeSelf);
		GameObject pet = GameObject.Find ("pet_2");
		pet.transform.localPosition = new Vector3 (0, -1.3f, 0);
		Application.Frame ();
		Assert.True (pet.GetComponent<Rigidbody2D> ().isKinematic);
		pet.transform.localPosition = new Vector3 (0, -1.1f, 0);
		Application.Frame ();
		Assert.False (pet.GetComponent<Rigidbody2D> ().isKinematic);
	}

	[Fact]
	public void PetCollision_MakeupDestroysMusic_OtherTagDoesNothing () {
		Load ("SelectRoom");
		Send ("pet_2", "OnTriggerEnter2D", "next");
		Application.Frame ();
		Assert.Equal ("SelectRoom", Application.loadedLevelName);
		Send ("pet_2", "OnTriggerEnter2D", "Makeup");
		Assert.True (Pet_Collision.check_3);
		// Stays in SelectRoom, so that only the Destroy can take the music.
		Application.LoadLevel (null);
		Application.Frame ();
		Assert.Null (GameObject.FindWithTag ("Music"));
	}

	[Fact]
	public void Translate_NextAndBackScrollTheRoomList_NotPast29 () {
		Load ("SelectRoom");
		Transform bg2 = GameObject.Find ("bg2").transform;
		Send ("next", "OnMouseDown");
		Assert.Equal (3, bg2.position.x, 3);
		Send ("back", "OnMouseDown");
		Send ("back", "OnMouseDown");
		Assert.Equal (-3, bg2.position.x, 3);
		bg2.localPosition = new Vector3 (29, 0, 0);
		Send ("next", "OnMouseDown");
		Assert.Equal (29, bg2.position.x);
		bg2.localPosition = new Vector3 (-29, 0, 0);
		Send ("back", "OnMouseDown");
		Assert.Equal (-29, bg2.position.x);
		// A slow frame makes no longer step.
		Time.deltaTime = 0.1f;
		Send ("next", "OnMouseDown");
		Time.deltaTime = 0.02f;
		Assert.Equal (-26, bg2.position.x, 3);
	}

	[Fact]
	public void EffectsBtn_APressPopsTheButton () {
		Load ("SelectRoom");
		Send ("next", "OnMouseDown");
		Assert.Equal (0.5f, GameObject.Find ("next").transform.localScale.x);
		Application.Frame (12);
		Assert.Equal (1, GameObject.Find ("next").transform.localScale.x);
		// A second press during the pop still ends at full size.
		Send ("next", "OnMouseDown");
		Application.Frame (5);
		Send ("next", "OnMouseDown");
		Application.Frame (12);
		Assert.Equal (1, GameObject.Find ("next").transform.localScale.x);
	}

	[Fact]
	public void ButtonEnable_AButtonPicksItsToolAndStopsTheShowerWhileShown () {
		Load ("BathRoom");
		Click (5);
		Assert.Equal (5, control.intMouse);
		Assert.True (Playing ("normal_button"));
		Assert.True (Child ("mc_bath_2", "tooth").activeSelf);
		Load ("ManicureRoom");
		Click (22);
		Assert.True (Playing ("voi_hoa_sen"));
		control.intButton = 33;
		Application.Frame (2);
		Assert.False (Playing ("voi_hoa_sen"));
	}

	[Fact]
	public void SpaControl_TheGMShowsTheStep () {
		Load ("BathRoom");
		Child ("button", "btn1").GetComponent<Button_Enable> ().intButton = 2;
		Click (1);
		Application.Frame ();
		foreach (Transform btn in GameObject.Find ("button").transform) Assert.Equal (btn.name == "btn2", btn.gameObject.activeSelf);
		foreach (Transform tool in GameObject.Find ("mouse").transform) Assert.Equal (tool.name == "mouse1", tool.FindChild ("collision").gameObject.activeSelf);
		Assert.True (Child ("arrow", "arrow0").activeSelf);
		Assert.False (Child ("image", "image1").activeSelf);
	}

	[Fact]
	public void MouseEyebrows_ARubFadesEachMaskAndCompletesWhenNoneRemain () {
		Load ("ManicureRoom");
		control.intMouse = 8;
		Application.Frame ();
		GameObject collision = Child ("mouse8", "collision");
		GameObject mask = GameObject.FindGameObjectsWithTag ("mask8")[0];
		collision.SendMessage ("OnTriggerStay2D", mask.collider2D);
		Assert.Equal ("Run", GameObject.Find ("mouse8").GetComponent<Animator> ().state);
		Assert.False (mask.collider2D.enabled);
		Assert.Equal (1, mask.GetComponent<Rigidbody2D> ().gravityScale);
		Assert.True (collision.audio.isPlaying);
		Application.Frame (26);
		Assert.Equal ("Idle", GameObject.Find ("mouse8").GetComponent<Animator> ().state);
		Assert.Equal (2, collision.GetComponent<MouseEyebrows_collision> ().count);
		Application.Frame (26);
		Assert.Equal (0, Alpha (mask));
		Rub (8);
		Assert.Equal (new[] { 12, 9, 9, 0 }, step);
		Assert.True (Playing ("sau_khi_cat_mong"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("mask8"));
	}

	[Fact]
	public void MouseEyebrows_OneContactEachHalfSecond_OtherTagNothing_DestroyedOnlyAtTheEnd_Mouse6LoadsSelectRoom () {
		Load ("BathRoom");
		control.intMouse = 6;
		Application.Frame ();
		GameObject collision = Child ("mouse6", "collision");
		GameObject[] masks = GameObject.FindGameObjectsWithTag ("mask6");
		collision.SendMessage ("OnTriggerStay2D", GameObject.Find ("mask1").collider2D);
		collision.SendMessage ("OnTriggerStay2D", masks[0].collider2D);
		collision.SendMessage ("OnTriggerStay2D", masks[1].collider2D);
		Assert.True (GameObject.Find ("mask1").collider2D.enabled);
		Assert.True (masks[1].collider2D.enabled);
		Application.Frame (30);
		Assert.Equal (2, collision.GetComponent<MouseEyebrows_collision> ().count);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("mask6").Length);
		Rub (6);
		Assert.True (Playing ("sau_chai_long"));
		Application.Frame (90);
		Assert.Equal ("BathRoom", Application.loadedLevelName);
		Application.Frame (20);
		Assert.Equal ("SelectRoom", Application.loadedLevelName);
	}

	[Fact]
	public void MouseEyebrows_EyebrowsForwardsToTheRub () {
		Load ("MakeupRoom");
		Rub (7);
		Assert.Equal (9, control.intButton);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("mask7"));
	}

	[Fact]
	public void Mouse_Mouse111SwapsTheWater_Mouse5HidesTheToothASecondLater () {
		Load ("BathRoom");
		Rub (111);
		Assert.Equal (new[] { 5, 2, 2, 0 }, step);
		Assert.Equal (1, Alpha (GameObject.Find ("water_2")));
		Assert.Equal (0, Alpha (GameObject.Find ("water_1")));
		Assert.False (Child ("mc_bath_1", "black1").activeSelf);
		Assert.True (Playing ("sau_voi_hoa_sen"));
		Child ("mc_bath_2", "tooth").SetActive (true);
		Rub (5);
		Assert.Equal (6, control.intButton);
		Assert.True (Child ("mc_bath_2", "tooth").activeSelf);
		Application.Frame (50);
		Assert.False (Child ("mc_bath_2", "tooth").activeSelf);
		Assert.Equal (new[] { 11, 8, 8, 0 }, step);
		Application.Frame (51);
		Assert.Equal (0, Alpha (GameObject.Find ("foams_2")));
	}

	[Fact]
	public void Mouse_Mouse1AndMouse4PlayTheirSounds () {
		Load ("BathRoom");
		Rub (1);
		Assert.True (Playing ("sau_voi_hoa_sen"));
		Assert.False (Playing ("sau_khan_lau"));
		Rub (4);
		Assert.True (Playing ("sau_khan_lau"));
	}

	[Fact]
	public void Bathtub_TheBathtubPutsThePetInTheTub_OtherNameNothing () {
		Load ("BathRoom");
		GameObject tub = GameObject.Find ("tub");
		Send ("tub", "OnTriggerEnter2D", "bottle");
		Assert.True (tub.activeSelf);
		Send ("tub", "OnTriggerEnter2D", "bathtub");
		Assert.False (Child ("mc", "black1").activeSelf);
		Assert.Equal (1, GameObject.Find ("mc_bath_1").transform.localScale.x);
		Assert.False (tub.activeSelf);
		Assert.Equal (0, tub.transform.localScale.x);
		Assert.True (Playing ("vao_bon_tam"));
		Assert.Equal (new[] { 4, 1, 1, 0 }, step);
	}

	[Fact]
	public void Bottle_TheBottleShampoos_OtherNameNothing () {
		Load ("BathRoom");
		Send ("head", "OnTriggerEnter2D", "bathtub");
		Assert.False (Playing ("bop_dau_goi"));
		Send ("head", "OnTriggerEnter2D", "bottle");
		Assert.True (Playing ("bop_dau_goi"));
		Assert.True (GameObject.Find ("bottle").GetComponent<Animator> ().enabled);
		Assert.Equal (new[] { 6, 3, 3, 0 }, step);
	}

	[Fact]
	public void Dryer_TheTenthWindDries_NineOrOtherNamesDoNothing () {
		Load ("BathRoom");
		for (int i = 0; i < 9; i++) Send ("dryer", "OnTriggerEnter2D", "wind");
		Send ("dryer", "OnTriggerEnter2D", "bottle");
		Application.Frame ();
		Assert.Equal (0, GameObject.Find ("mc_bath_2").transform.localScale.x);
		Send ("dryer", "OnTriggerEnter2D", "wind");
		Application.Frame ();
		Assert.Equal (1, GameObject.Find ("mc_bath_2").transform.localScale.x);
		Assert.Equal (1, Child ("nail", "nail2").transform.localScale.x);
		Assert.Equal (1, Child ("long", "long1").transform.localScale.x);
		Assert.Equal (new[] { 8, 5, 5, 0 }, step);
		Click (5);
		Application.Frame ();
		Assert.Equal (5, control.intMouse);
	}

	[Fact]
	public void CheckAudio_TheShowerPlaysWhileMouse1IsTheTool () {
		Load ("BathRoom");
		control.intMouse = 1;
		Application.Frame (2);
		Assert.True (Playing ("voi_hoa_sen"));
		Application.Frame (10);
		Assert.True (GameObject.Find ("voi_hoa_sen").audio.time > 0.1f);
		control.intMouse = 4;
		Application.Frame (2);
		Assert.False (Playing ("voi_hoa_sen"));
	}
}
