/*
 * Runs one cooking slot that sits under a parent tagged bep1 to bep5, moving food items into it
 * and then out to ManagerObjectAll.manager.posTulanh. When an item with the tag that matches the
 * stove enters the trigger while the slot is empty and the ManagerSave stock counts allow it, the
 * slot spawns a prefab at PosInitDoAn and EventVaCham slides, scales and fades it into place. On
 * bep3 to bep5, waitnguyenlieuphu also adds short-lived side items. When stock runs out, icons
 * under the parent's ControllerBanbep.nguyenlieuconthieu panel are switched, and a 2 s timer hides
 * the panel again. A later "dia" contact plates the held item if its sprite has reached the stage
 * that stove needs, and waitdestroy then counts and destroys it. The fields obj, i, checkObj and
 * box carry the slot's state between these steps.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs a parent transform whose tag is one of bep1 to bep5 and that holds a ControllerBanbep,
/// plus a ClickBanBep on the parent's child 0, because nearly every path reads them without a null
/// check.
/// </summary>
public class Nuongthitdemo : MonoBehaviour
{
	public GameObject insthit;

	/// <summary>
	/// The item held in the slot, or null when the slot is empty. An item can be preset in the
	/// inspector, and Start handles that case. After Destroy in waitdestroy, Unity's overloaded ==
	/// makes it compare as null, so the slot counts as empty again.
	/// </summary>
	public GameObject obj;

	/// <summary>
	/// Set true when an item is placed, or in Start when the preset item's sprite is not yet
	/// ScThitnuong.spriteFinish. Set false when the item is plated.
	/// </summary>
	public bool checkObj;

	/// <summary>
	/// Set to 0 when the slot may accept a new item and to 1 after EventVaCham, so a second drop
	/// cannot spawn until the held item is plated.
	/// </summary>
	private int i;

	/// <summary>
	/// Shown while an item is held and hidden when it is plated.
	/// </summary>
	public GameObject positionhuman;

	/// <summary>
	/// Spawn point for every main and side prefab; the tweens start from here.
	/// </summary>
	public Transform PosInitDoAn;

	/// <summary>
	/// Turned off while a plated item travels away and back on 2.5 s after it is destroyed, so the
	/// slot raises no triggers during the transfer.
	/// </summary>
	private BoxCollider2D box;

	/// <summary>
	/// Side item spawned by waitnguyenlieuphu 0.5 s after a drop on bep3 to bep5 and destroyed 2 s
	/// after that.
	/// </summary>
	private GameObject Nguyenlieuphu;

	/// <summary>
	/// Second side item, assigned only on bep5.
	/// </summary>
	private GameObject NguyenlieuphuBep5;

	/// <summary>
	/// Picks the side prefab in waitnguyenlieuphu. It is false for banhgoifinish and carifinish
	/// drops and true for sanwichfinish and pizzafinish drops. It is read 0.5 s after being set.
	/// </summary>
	private bool checkNguyenlieuphu;

	private void Start()
	{
		// Cached so that plating can disable the collider and waitdestroy can enable it again.
		box = GetComponent<BoxCollider2D>();
		// Takes a preset item as a child and sizes it at once (time 0): 0.35 on bep1, 0.3 on bep2
		// and bep3, 0.32 on bep4 and bep5. Other parent tags keep the item's scale as it is.
		if (obj != null)
		{
			obj.transform.SetParent(gameObject.transform);
			if (gameObject.transform.parent.tag == "bep1")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0f), "time", 0f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep2")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 0f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep3")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 0f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep4" || gameObject.transform.parent.tag == "bep5")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.32f, 0.32f, 0f), "time", 0f, "easetype", "linear"));
			}
		}
		// Requires the preset item to carry a ScThitnuong component; checkObj is raised only while
		// its sprite differs from that component's spriteFinish.
		if (obj != null && obj.GetComponent<SpriteRenderer>().sprite != obj.GetComponent<ScThitnuong>().spriteFinish)
		{
			checkObj = true;
		}
	}

	/// <summary>
	/// Called right after a main item is spawned at PosInitDoAn. It snaps the item to 0.4 scale,
	/// then over 2 s moves it to the slot centre and shrinks it to the stove's size, using the same
	/// sizes as Start. It also starts a 5 s fade toward alpha 0.2, and wait() sets alpha back to 1
	/// two seconds in.
	/// </summary>
	public void EventVaCham()
	{
		obj.transform.localScale = new Vector3(0.4f, 0.4f, 0f);
		// If the spawn point already equals the slot position, no tween runs and wait() is never
		// started. In that case the ClickBanBep.CheckMoveHome flag raised by the caller stays
		// true.
		if (obj.transform.position != gameObject.transform.position)
		{
			iTween.MoveTo(obj, iTween.Hash("position", gameObject.transform.position, "time", 2, "easetype", "linear"));
			iTween.ColorTo(obj, iTween.Hash("a", 0.2f, "time", 5f, "easetype", "linear"));
			if (gameObject.transform.parent.tag == "bep1")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0f), "time", 2f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep2")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 2f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep3")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 2f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep4" || gameObject.transform.parent.tag == "bep5")
			{
				iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.32f, 0.32f, 0f), "time", 2f, "easetype", "linear"));
			}
			StartCoroutine(wait());
		}
		// The item is parented in every case so it follows the slot. Setting i to 1 here is what
		// blocks further spawns until plating resets it.
		obj.transform.parent = gameObject.transform;
		i = 1;
		positionhuman.SetActive(true);
	}

	/// <summary>
	/// Called only from waitnguyenlieuphu, once Nguyenlieuphu has been assigned. Sizes run from 0.4
	/// to 0.32 on bep3 and from 0.32 to 0.3 on bep4 and bep5. On bep5 the second side item moves
	/// and scales alongside the first but is not faded.
	/// </summary>
	public void EventNguyenLieuPhu()
	{
		if (Nguyenlieuphu.transform.position != gameObject.transform.position)
		{
			iTween.MoveTo(Nguyenlieuphu, iTween.Hash("position", gameObject.transform.position, "time", 2, "easetype", "linear"));
			iTween.ColorTo(Nguyenlieuphu, iTween.Hash("a", 0.2f, "time", 5f, "easetype", "linear"));
			if (gameObject.transform.parent.tag == "bep3")
			{
				Nguyenlieuphu.transform.localScale = new Vector3(0.4f, 0.4f, 0f);
				iTween.ScaleTo(Nguyenlieuphu, iTween.Hash("scale", new Vector3(0.32f, 0.32f, 0f), "time", 2f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep4")
			{
				Nguyenlieuphu.transform.localScale = new Vector3(0.32f, 0.32f, 0f);
				iTween.ScaleTo(Nguyenlieuphu, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 2f, "easetype", "linear"));
			}
			else if (gameObject.transform.parent.tag == "bep5")
			{
				Nguyenlieuphu.transform.localScale = new Vector3(0.32f, 0.32f, 0f);
				iTween.ScaleTo(Nguyenlieuphu, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 2f, "easetype", "linear"));
				NguyenlieuphuBep5.transform.localScale = new Vector3(0.32f, 0.32f, 0f);
				iTween.MoveTo(NguyenlieuphuBep5, iTween.Hash("position", gameObject.transform.position, "time", 2, "easetype", "linear"));
				iTween.ScaleTo(NguyenlieuphuBep5, iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0f), "time", 2f, "easetype", "linear"));
				NguyenlieuphuBep5.transform.parent = gameObject.transform;
			}
		}
		// Parented even when no tween runs, so the side item follows the slot until it is
		// destroyed.
		Nguyenlieuphu.transform.parent = gameObject.transform;
	}

	/// <summary>
	/// Picks the side prefab from the stove tag and checkNguyenlieuphu. On bep3 it is
	/// InsNguyenLieuPhu[0]. On bep4 it is InsNguyenLieuPhuMax5[0] when the flag is false and [1]
	/// when true. On bep5 it is the pair [2] and [1] when false, and [0] and [2] when true.
	/// Example: a pizzafinish drop on bep5 sets the flag true and spawns [0] plus [2], which are
	/// visible from 0.5 s to 2.5 s after the drop.
	/// </summary>
	private IEnumerator waitnguyenlieuphu()
	{
		yield return new WaitForSeconds(0.5f);
		if (gameObject.transform.parent.tag == "bep3")
		{
			Nguyenlieuphu = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhu[0], PosInitDoAn.transform.position, Quaternion.identity);
		}
		else if (gameObject.transform.parent.tag == "bep4" && !checkNguyenlieuphu)
		{
			Nguyenlieuphu = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhuMax5[0], PosInitDoAn.transform.position, Quaternion.identity);
		}
		else if (gameObject.transform.parent.tag == "bep4" && checkNguyenlieuphu)
		{
			Nguyenlieuphu = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhuMax5[1], PosInitDoAn.transform.position, Quaternion.identity);
		}
		else if (gameObject.transform.parent.tag == "bep5" && !checkNguyenlieuphu)
		{
			Nguyenlieuphu = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhuMax5[2], PosInitDoAn.transform.position, Quaternion.identity);
			NguyenlieuphuBep5 = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhuMax5[1], PosInitDoAn.transform.position, Quaternion.identity);
		}
		else if (gameObject.transform.parent.tag == "bep5" && checkNguyenlieuphu)
		{
			Nguyenlieuphu = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhuMax5[0], PosInitDoAn.transform.position, Quaternion.identity);
			NguyenlieuphuBep5 = Instantiate(ManagerObjectAll.manager.InsNguyenLieuPhuMax5[2], PosInitDoAn.transform.position, Quaternion.identity);
		}
		EventNguyenLieuPhu();
		yield return new WaitForSeconds(2f);
		// Both references are destroyed. On bep3 and bep4 the second one still holds whatever an
		// earlier bep5 run left there.
		Destroy(Nguyenlieuphu);
		Destroy(NguyenlieuphuBep5);
	}

	/// <summary>
	/// Each started copy hides the panel 2 s after its own start. A panel shown again later can
	/// therefore be hidden early by a timer started on an earlier drop.
	/// </summary>
	private IEnumerator hidenguyenlieuconthieu()
	{
		yield return new WaitForSeconds(2f);
		gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(false);
	}

	/// <summary>
	/// Runs the placement phase only while the slot is empty, then the plating phase. A placement
	/// drop never carries the "dia" tag, so the same call returns at the plating guard.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (obj == null)
		{
			if (coll.gameObject.tag == "thitfinish" && gameObject.transform.parent.tag == "bep1")
			{
				// Stock must be above zero; the i and obj checks keep a drop ignored while an item
				// is held.
				if (i == 0 && obj == null && ManagerSave.NguyenLieu1 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					// Tutorial hook: when SaveHD is 0 and the step counter is 6, it closes
					// MenuThitNuong and moves the counter to 7.
					if (HuongDanGame.SaveHD == 0 && HuongDanGame.CountHD == 6)
					{
						ManagerObjectAll.manager.MenuThitNuong.SetActive(false);
						HuongDanGame.CountHD = 7;
					}
					// bep1 uses InsNguyenLieu[0], bep2 uses [2] and bep3 uses [4]. Stock is
					// decremented only after the item is in place.
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					ManagerSave.NguyenLieu1--;
				}
				// Checked after the decrement. For example, with NguyenLieu1 at 1, the drop spawns
				// an item, the stock falls to 0, and the shortage panel appears on that same drop.
				if (ManagerSave.NguyenLieu1 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					StartCoroutine(hidenguyenlieuconthieu());
				}
			}
			else if (coll.gameObject.tag == "banhmi" && gameObject.transform.parent.tag == "bep2")
			{
				if (i == 0 && obj == null && ManagerSave.NguyenLieu2 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					ManagerSave.NguyenLieu2--;
				}
				if (ManagerSave.NguyenLieu2 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					StartCoroutine(hidenguyenlieuconthieu());
				}
			}
			else if (coll.gameObject.tag == "phomatfinish" && gameObject.transform.parent.tag == "bep3")
			{
				if (i == 0 && obj == null && ManagerSave.NguyenLieu3 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					StartCoroutine(waitnguyenlieuphu());
					ManagerSave.NguyenLieu3--;
				}
				if (ManagerSave.NguyenLieu3 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					StartCoroutine(hidenguyenlieuconthieu());
				}
			}
			else if (coll.gameObject.tag == "banhgoifinish" && gameObject.transform.parent.tag == "bep4")
			{
				// Needs both NguyenLieu2 and NguyenLieu5. Besides spending them, this drop also
				// lowers MonAn3.
				if (i == 0 && obj == null && ManagerSave.NguyenLieu2 > 0 && ManagerSave.NguyenLieu5 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					checkNguyenlieuphu = false;
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[0], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					StartCoroutine(waitnguyenlieuphu());
					ManagerSave.NguyenLieu2--;
					ManagerSave.NguyenLieu5--;
					ManagerSave.MonAn3--;
				}
				// As for the curry, the hide timer starts on every drop.
				StartCoroutine(hidenguyenlieuconthieu());
				// When NguyenLieu2 is gone, this also hides child 0 of the panel, starts one more
				// hide timer and closes MenuThitNuong.
				if (ManagerSave.NguyenLieu2 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(false);
					StartCoroutine(hidenguyenlieuconthieu());
					ManagerObjectAll.manager.MenuThitNuong.SetActive(false);
				}
				// Taken together, the next three blocks leave child 1's icon 0 shown exactly when
				// NguyenLieu5 is out and icon 1 shown exactly when NguyenLieu2 is out. Example:
				// NguyenLieu5 at 0 and NguyenLieu2 at 3 first turns both on, then the last block
				// turns icon 1 off. With both in stock, nothing is toggled here.
				if (ManagerSave.NguyenLieu5 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
				}
				else if (ManagerSave.NguyenLieu2 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
				}
				if (ManagerSave.NguyenLieu2 > 0 && ManagerSave.NguyenLieu5 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(false);
					StartCoroutine(hidenguyenlieuconthieu());
				}
			}
			else if (coll.gameObject.tag == "sanwichfinish" && gameObject.transform.parent.tag == "bep4")
			{
				// Needs NguyenLieu7 and NguyenLieu4. The drop spends both and also lowers MonAn1
				// and MonAn2.
				if (i == 0 && obj == null && ManagerSave.NguyenLieu7 > 0 && ManagerSave.NguyenLieu4 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					checkNguyenlieuphu = true;
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[2], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					StartCoroutine(waitnguyenlieuphu());
					ManagerSave.NguyenLieu7--;
					ManagerSave.NguyenLieu4--;
					ManagerSave.MonAn1--;
					ManagerSave.MonAn2--;
				}
				// With only NguyenLieu4 out, child 1's icon 0 shows; with only NguyenLieu7 out,
				// icon 1 shows. When both are out, child 1 is shown but its icons keep their
				// previous state. When both are in stock, no panel change and no timer happen.
				if (ManagerSave.NguyenLieu4 <= 0 && ManagerSave.NguyenLieu7 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(true);
					StartCoroutine(hidenguyenlieuconthieu());
				}
				if (ManagerSave.NguyenLieu4 <= 0 && ManagerSave.NguyenLieu7 > 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
					StartCoroutine(hidenguyenlieuconthieu());
				}
				if (ManagerSave.NguyenLieu4 > 0 && ManagerSave.NguyenLieu7 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
					StartCoroutine(hidenguyenlieuconthieu());
				}
			}
			else if (coll.gameObject.tag == "carifinish" && gameObject.transform.parent.tag == "bep5")
			{
				// Needs NguyenLieu4, NguyenLieu6 and NguyenLieu7, and spends each of them along
				// with MonAn1 and MonAn2.
				if (i == 0 && obj == null && ManagerSave.NguyenLieu4 > 0 && ManagerSave.NguyenLieu6 > 0 && ManagerSave.NguyenLieu7 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					checkNguyenlieuphu = false;
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[4], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					StartCoroutine(waitnguyenlieuphu());
					ManagerSave.NguyenLieu4--;
					ManagerSave.NguyenLieu6--;
					ManagerSave.NguyenLieu7--;
					ManagerSave.MonAn1--;
					ManagerSave.MonAn2--;
				}
				StartCoroutine(hidenguyenlieuconthieu());
				// One of the two blocks below always runs, so every carifinish drop shows the
				// panel's child 0 and hides child 1. The timer above hides the panel 2 s later.
				if (ManagerSave.NguyenLieu6 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
					StartCoroutine(hidenguyenlieuconthieu());
				}
				if (ManagerSave.NguyenLieu6 > 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
				// The blocks for icons 0 and 2 of child 0 are overridden by the last block. Both
				// icons end up hidden only when NguyenLieu4 and NguyenLieu7 are both above 0, and
				// shown otherwise. Example: NguyenLieu4 at 3 and NguyenLieu7 at 0 ends with icon 0
				// shown as well.
				if (ManagerSave.NguyenLieu4 > 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
				}
				else
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
				}
				if (ManagerSave.NguyenLieu7 > 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
				}
				else
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
				}
				if (ManagerSave.NguyenLieu4 > 0 && ManagerSave.NguyenLieu7 > 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
				}
				else
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
				}
			}
			else if (coll.gameObject.tag == "pizzafinish" && gameObject.transform.parent.tag == "bep5")
			{
				// Needs NguyenLieu5, NguyenLieu6 and NguyenLieu2, and spends each of them along
				// with MonAn3.
				if (i == 0 && obj == null && ManagerSave.NguyenLieu5 > 0 && ManagerSave.NguyenLieu6 > 0 && ManagerSave.NguyenLieu2 > 0)
				{
					ManagerSound.manager.Sound_0();
					checkObj = true;
					gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = true;
					checkNguyenlieuphu = true;
					obj = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[6], PosInitDoAn.transform.position, Quaternion.identity);
					EventVaCham();
					StartCoroutine(waitnguyenlieuphu());
					ManagerSave.NguyenLieu5--;
					ManagerSave.NguyenLieu6--;
					ManagerSave.NguyenLieu2--;
					ManagerSave.MonAn3--;
				}
				StartCoroutine(hidenguyenlieuconthieu());
				// Under child 0, child 1, the icon at index 0 is set for NguyenLieu5, index 1 for
				// NguyenLieu6 and index 2 for NguyenLieu2; each shows while its stock is out.
				if (ManagerSave.NguyenLieu5 <= 0)
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(true);
				}
				else
				{
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
				}
				// If either NguyenLieu2 or NguyenLieu6 is out, only the icons of empty stocks are
				// turned on, and the other icon keeps its prior state. For example, NguyenLieu2 at
				// 0 with NguyenLieu6 at 4 shows icon 2 and leaves icon 1 untouched. Both branches
				// show the panel and child 0.
				if (ManagerSave.NguyenLieu2 <= 0 || ManagerSave.NguyenLieu6 <= 0)
				{
					if (ManagerSave.NguyenLieu2 <= 0)
					{
						gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).GetChild(2).gameObject.SetActive(true);
					}
					if (ManagerSave.NguyenLieu6 <= 0)
					{
						gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
				}
				else
				{
					if (ManagerSave.NguyenLieu2 > 0)
					{
						gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).GetChild(2).gameObject.SetActive(false);
					}
					if (ManagerSave.NguyenLieu6 > 0)
					{
						gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).gameObject.SetActive(true);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(1).gameObject.SetActive(false);
					gameObject.transform.parent.GetComponent<ControllerBanbep>().nguyenlieuconthieu.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
				}
			}
		}
		// Plating needs a "dia" contact, a held item and TuDoAn below 50. At a TuDoAn of 50 or
		// more, the contact does nothing.
		if (coll.gameObject.tag != "dia" || obj == null || ManagerSave.TuDoAn >= 50)
		{
			return;
		}
		// Each nested test passes on when the sprite or stove fails to match. Plating continues
		// only for bep1 with sprNguyenLieu[1], bep2 with [3], bep3 with [5], bep4 with
		// sprNguyenLieuMax5[0] or [1], and bep5 with [2] or [3]. An item whose sprite has not
		// reached that stage stays in the slot.
		if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieu[1] || gameObject.transform.parent.tag != "bep1")
		{
			if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieu[3] || gameObject.transform.parent.tag != "bep2")
			{
				if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieu[5] || gameObject.transform.parent.tag != "bep3")
				{
					if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieuMax5[0] || gameObject.transform.parent.tag != "bep4")
					{
						if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieuMax5[1] || gameObject.transform.parent.tag != "bep4")
						{
							if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieuMax5[2] || gameObject.transform.parent.tag != "bep5")
							{
								if (obj.GetComponent<SpriteRenderer>().sprite != ManagerObjectAll.manager.sprNguyenLieuMax5[3] || gameObject.transform.parent.tag != "bep5")
								{
									return;
								}
							}
						}
					}
				}
			}
		}
		// Tutorial hook: moves the step counter from 12 to 13 and closes MenuThitNuong.
		if (HuongDanGame.SaveHD == 0 && HuongDanGame.CountHD == 12)
		{
			ManagerObjectAll.manager.MenuThitNuong.SetActive(false);
			HuongDanGame.CountHD = 13;
		}
		ManagerSound.manager.Sound_0();
		// Resetting i and checkObj lets the slot accept a drop once the item is destroyed.
		// Disabling the collider stops repeated "dia" overlaps from plating the same item again
		// during the 2 s move.
		i = 0;
		checkObj = false;
		box.enabled = false;
		ManagerObjectAll.manager.PanelTulanh.SetActive(true);
		iTween.MoveTo(obj, iTween.Hash("position", ManagerObjectAll.manager.posTulanh, "time", 2f, "easetype", "linear"));
		iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0f), "time", 2f, "easetype", "linear"));
		positionhuman.SetActive(false);
		StartCoroutine(waitdestroy());
		// Shows the grandchild text on the item. hidetext hides the whole child 0 after 0.5 s.
		obj.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.SetActive(true);
		StartCoroutine(hidetext());
	}

	/// <summary>
	/// Started by EventVaCham only when a move tween ran. It sets alpha back to 1, hides the item's
	/// grandchild marker and clears the CheckMoveHome flag that the placement step raised.
	/// </summary>
	private IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		iTween.ColorTo(obj, iTween.Hash("a", 1, "time", 0f, "easetype", "linear"));
		obj.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.SetActive(false);
		gameObject.transform.parent.GetChild(0).GetComponent<ClickBanBep>().CheckMoveHome = false;
	}

	/// <summary>
	/// Hides the item's child 0 half a second after plating.
	/// </summary>
	private IEnumerator hidetext()
	{
		yield return new WaitForSeconds(0.5f);
		obj.transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// Runs 2 s after plating, when the move to posTulanh has finished. It pulses Tulanh, counts
	/// the item, destroys it and plays a sound. After another 2.5 s it re-enables the collider and
	/// hides PanelTulanh.
	/// </summary>
	private IEnumerator waitdestroy()
	{
		yield return new WaitForSeconds(2f);
		iTween.PunchScale(ManagerObjectAll.manager.Tulanh, iTween.Hash("amount", new Vector3(0.3f, 0.3f, 0f), "time", 1f, "easetype", "linear"));
		// The plated food is in the fridge: one more in TuDoAn and in that dish's MonAn count.
		Sprite doan = obj.GetComponent<SpriteRenderer>().sprite;
		// TuDoAn rises for every plated item. The cap of 50 is only checked when plating starts,
		// not here.
		ManagerSave.TuDoAn = ManagerSave.TuDoAn + 1;
		if (doan == ManagerObjectAll.manager.sprNguyenLieu[1]) ManagerSave.MonAn1 = ManagerSave.MonAn1 + 1;
		if (doan == ManagerObjectAll.manager.sprNguyenLieu[3]) ManagerSave.MonAn2 = ManagerSave.MonAn2 + 1;
		if (doan == ManagerObjectAll.manager.sprNguyenLieu[5]) ManagerSave.MonAn3 = ManagerSave.MonAn3 + 1;
		// bep4/bep5: banh goi is dish 5, sandwich 7, curry 6, pizza 4.
		if (doan == ManagerObjectAll.manager.sprNguyenLieuMax5[0]) ManagerSave.MonAn5 = ManagerSave.MonAn5 + 1;
		if (doan == ManagerObjectAll.manager.sprNguyenLieuMax5[1]) ManagerSave.MonAn7 = ManagerSave.MonAn7 + 1;
		if (doan == ManagerObjectAll.manager.sprNguyenLieuMax5[2]) ManagerSave.MonAn6 = ManagerSave.MonAn6 + 1;
		if (doan == ManagerObjectAll.manager.sprNguyenLieuMax5[3]) ManagerSave.MonAn4 = ManagerSave.MonAn4 + 1;
		// The sprite was read into doan before this Destroy, since the counts above need it.
		Destroy(obj);
		ManagerSound.manager.Sound_5();
		yield return new WaitForSeconds(2.5f);
		box.enabled = true;
		ManagerObjectAll.manager.PanelTulanh.SetActive(false);
	}

	/// <summary>
	/// Opens ControllButton.crl.PanelNguyenLieu 5 s after it is started.
	/// </summary>
	private IEnumerator showshopnguyenlieu()
	{
		yield return new WaitForSeconds(5f);
		ControllButton.crl.PanelNguyenLieu.SetActive(true);
	}
}
