/*
 * Handles dragging a dish from a table's menu: every frame, Update shows the sprite chosen by the
 * table's rddoan in the menu image and its helper image. Starting a drag hides the menu image,
 * sets MovingCamera's checkDragCamera flag and spawns the prefab matching that sprite. OnDrag
 * moves the spawned copy with the pointer and, once it passes below-left of ParentTable, hides it
 * and sets the table's checkgoimon flag. OnEndDrag treats a hidden copy as served and lowers
 * ManagerSave counters. It then clears the camera flag, shows the menu image again and destroys
 * the copy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DragMenuBanAn : MonoBehaviour, IBeginDragHandler , IDragHandler , IEndDragHandler
{
	
	private Transform tran;
	private Vector3 screenPoint;
	private Vector3 offset;
	private GameObject ins0;
	public GameObject imgmon1;
	public GameObject imgmon1help;
	/// <summary>
	/// imgdoan and NguyenLieu are parallel: the sprite at index i spawns the prefab at index i, and
	/// both are read at indices 0 to 6.
	/// </summary>
	public Sprite[] imgdoan;

	//ungyen lieu
	public GameObject[] NguyenLieu;
	public GameObject ParentTable;

	void Update () {
		// rddoan n shows imgdoan[n-1], so rddoan 3 shows imgdoan[2]; values outside 1 to 7 leave
		// the current sprite as it is.
		switch (ParentTable.GetComponent<ControllBanAn>().rddoan) {

		case 1:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [0];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;


			break;
		case 2:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [1];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;


			break;
		case 3:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [2];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;


			break;
		case 4:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [3];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;

			break;
		case 5:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [4];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;


			break;
		case 6:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [5];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;

			break;
		case 7:
			imgmon1.GetComponent<Image> ().sprite = imgdoan [6];
			imgmon1help.GetComponent<Image> ().sprite = imgmon1.GetComponent<Image> ().sprite;

			break;
		}


	}


	
	public void OnBeginDrag (PointerEventData eventData) {
		imgmon1.SetActive (false);
		MovingCamera.movecm.checkDragCamera = true;
		// Keeping the object's screen depth makes ScreenToWorldPoint return a mouse position on
		// the object's own plane; offset is that spawn point, not a difference.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// thuc an
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [0]) {
			ins0 = Instantiate (NguyenLieu [0], offset, Quaternion.identity)as GameObject;
		}
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [1]) {
			ins0 = Instantiate (NguyenLieu [1], offset, Quaternion.identity)as GameObject;
		}
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [2]) {
			ins0 = Instantiate (NguyenLieu [2], offset, Quaternion.identity)as GameObject;
		}
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [3]) {
			ins0 = Instantiate (NguyenLieu [3], offset, Quaternion.identity)as GameObject;
		}
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [4]) {
			ins0 = Instantiate (NguyenLieu [4], offset, Quaternion.identity)as GameObject;
		}
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [5]) {
			ins0 = Instantiate (NguyenLieu [5], offset, Quaternion.identity)as GameObject;
		}
		if (imgmon1.GetComponent<Image> ().sprite == imgdoan [6]) {
			ins0 = Instantiate (NguyenLieu [6], offset, Quaternion.identity)as GameObject;
		}

		if (ins0 != null) {			
			// The copy is scaled to 30% in x and y.
			ins0.transform.localScale= new Vector3(0.3f,0.3f,0);
			tran = ins0.transform;
		}

		ParentTable.GetComponent<ControllBanAn>().dem = 0;
		ParentTable.GetComponent<ControllBanAn> ().checkinsdoan = false;

	}


		/// <summary>
		/// Destroys the spawned copy if the object is disabled before OnEndDrag runs.
		/// </summary>
		void OnDisable(){
			Destroy (ins0);
		}

	public void OnDrag (PointerEventData eventData) {
		if (ins0 != null) {
			// The cast to Vector2 drops z, so the copy moves at z = 0.
			tran.position = (Vector2)Camera.main.ScreenToWorldPoint(eventData.position);
			ins0.GetComponent<SpriteRenderer>().sortingOrder = 1000;

			// The drop zone is strictly left of and below the table's pivot. Hiding ins0 is the
			// signal OnEndDrag checks. An inactive ins0 is still non-null, so these steps repeat
			// on later drag events.
			if (ins0.transform.position.x < ParentTable.transform.position.x) {
				if (ins0.transform.position.y < ParentTable.transform.position.y) {
					ins0.SetActive (false);
					if (HuongDanGame.SaveHD == 0) {
						HuongDanGame.CountHD = 15;
					}
					ParentTable.GetComponent<ControllBanAn> ().checkgoimon = true;

					// Shrinks the menu object to zero scale over one second, after a 0.2 second
					// delay.
					iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "delay", 0.2f, "time", 1, "easetype", "linear"));

				}
			}
		}

	}
		
	public void OnEndDrag(PointerEventData eventData){
		// Releasing anywhere outside the drop zone skips the deduction and only restores the menu.
		if (ins0 != null && ins0.activeSelf == false) {
			ManagerSound.manager.Sound_5 ();

			switch (ParentTable.GetComponent<ControllBanAn> ().rddoan) {
			case 1:
				// Below level 10, the dish's counter and TuDoAn each drop by 1; from level 10 they
				// drop by 2. For example, rddoan 4 at level 12 lowers MonAn4 and TuDoAn by 2. This
				// code sets no floor at zero.
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn1 = ManagerSave.MonAn1 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn1 = ManagerSave.MonAn1 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			case 2:
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn2 = ManagerSave.MonAn2 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn2 = ManagerSave.MonAn2 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			case 3:
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn3 = ManagerSave.MonAn3 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn3 = ManagerSave.MonAn3 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			case 4:
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn4 = ManagerSave.MonAn4 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn4 = ManagerSave.MonAn4 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			case 5:
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn5 = ManagerSave.MonAn5 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn5 = ManagerSave.MonAn5 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			case 6:
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn6 = ManagerSave.MonAn6 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn6 = ManagerSave.MonAn6 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			case 7:
				if (ManagerSave.Level < 10) {
					ManagerSave.MonAn7 = ManagerSave.MonAn7 - 1;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 1;
				} else {
					ManagerSave.MonAn7 = ManagerSave.MonAn7 - 2;
					ManagerSave.TuDoAn = ManagerSave.TuDoAn - 2;
				}

				break;
			}

		}
	

		// These steps run after every drag, whether or not the dish was served.
		MovingCamera.movecm.checkDragCamera = false;
		imgmon1.SetActive (true);
		Destroy (ins0);
	}
}
