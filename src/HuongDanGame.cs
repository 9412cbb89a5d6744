/*
 * Runs a step-by-step tutorial driven by the static counter CountHD while SaveHD is 0. Button
 * listeners added in Start move the counter forward one step, each only from one specific step.
 * Update, every frame, either activates the ListArrow entry for the current step and deactivates
 * all others, or starts a coroutine that moves the camera, shows a timed panel, or advances the
 * step once a condition on table 16 holds. Once CountHD is 17 or SaveHD is 1, every entry in
 * ListArrow is hidden.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class HuongDanGame : MonoBehaviour {
	public static HuongDanGame hd;
	public GameObject ArrowbtnShop,ArrowbtnBep1,ArrowbtnTable1,ArrowbtnClickTable;
	public GameObject ArrowNhaNguyenLieu,ArrowBtnThitTuoi,ArrowBtnExitNL,ArrowClickChefs,ArrowClickTableEat;
	public GameObject PanelHuongDanNuongThit,PanelHDFinishNuongThit,PanelHDGoiMon,PanelMenuBanBep;
	/// <summary>
	/// Holds every arrow and panel the tutorial toggles; steps find their target by reference in
	/// this array, so an object left out of it is never shown.
	/// </summary>
	public GameObject[] ListArrow;
	public Button Shop,PiceChefs1,PiceTable1,ClickTable,PiceNLThitTuoi,ExitNL;
	/// <summary>
	/// Current tutorial step, 0 to 17; static, so one value is shared by all instances.
	/// </summary>
	public static int CountHD=0;
	/// <summary>
	/// The initializer reads SaveHD before it has a value, so the default passed is 0; 0 means the
	/// tutorial runs, 1 turns it off.
	/// </summary>
	public static int SaveHD = PlayerPrefs.GetInt("SaveHD",SaveHD);
	/// <summary>
	/// Each flag marks that a timed panel has been shown, so later copies of its coroutine skip the
	/// activation.
	/// </summary>
	int show2,show1,show;
	// Use this for initialization
	void Start () {
		// Only the Shop listener is added conditionally; the others are always added and check
		// SaveHD inside.
		if (SaveHD == 0) {


			// Shop advances two different steps: 0 to 1 and 7 to 8.
			Shop.onClick.AddListener (() => {
				if (SaveHD == 0) {
					if (CountHD == 0) {
						CountHD = 1;
					}
					if (CountHD == 7) {
						CountHD = 8;
					}
				}
			});
		}
		// A click does something only at its expected step, e.g. PiceChefs1 turns 1 into 2, but at
		// step 3 it changes nothing.
		PiceChefs1.onClick.AddListener (() => {
			if(SaveHD == 0){
			if (CountHD == 1) {
				CountHD = 2;
			}
				}
		});
		PiceNLThitTuoi.onClick.AddListener (() => {
			if(SaveHD == 0){
			if (CountHD == 3) {
				CountHD = 4;
			}
			}
		});
		ExitNL.onClick.AddListener (() => {
			if(SaveHD == 0){
			if (CountHD == 4) {
				CountHD = 5;
			}
			}
		});
		ClickTable.onClick.AddListener (() => {
			if(SaveHD == 0){
			if (CountHD == 8) {
				CountHD = 9;
			}
			}

		});
		PiceTable1.onClick.AddListener (() => {
			if(SaveHD == 0){
			if (CountHD == 9) {
				CountHD = 10;
			}
			}
		});
				

	}

	// Update is called once per frame
	void Update () {
		// The flag is written and saved every frame.
		PlayerPrefs.SetInt ("SaveHD", SaveHD);
		PlayerPrefs.Save ();	
		// This runs before the switch, which has no case 17, so at step 17 all entries stay
		// hidden.
		if (CountHD == 17 || SaveHD ==1) {
			for (int i = 0; i < ListArrow.Length; i++) {
				ListArrow [i].SetActive (false);
			}
		}
		if (SaveHD == 0) {
			switch (CountHD) {

			case 0:

				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowbtnShop) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
			
				break;
			case 1:
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowbtnBep1) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}

				break;
			case 2:
				// Unity's Vector3 equality is approximate, so this waits until the camera has
				// essentially reached table 17 at z -10.
				if (MovingCamera.movecm.transform.position == new Vector3(MangerPosTable.mang.PosTable [17].transform.position.x,MangerPosTable.mang.PosTable [17].transform.position.y,-10)) {
					// A new coroutine is started every frame while this holds, so many copies run
					// at once; the CountHD checks inside them decide which ones act.
					StartCoroutine (waitspeed ());
					for (int i = 0; i < ListArrow.Length; i++) {
						if (ListArrow [i] == ArrowNhaNguyenLieu) {
							ListArrow [i].SetActive (true);
						} else {
							ListArrow [i].SetActive (false);
						}
					}
				}
				break;
			case 3:
					
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowBtnThitTuoi) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 4:
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowBtnExitNL) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 5:
				StartCoroutine (waitspeed ());
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowClickChefs) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 6:
					// Started every frame at step 6; the show flag keeps later copies from
					// reactivating the panel.
					StartCoroutine (hidepanel ());
				break;
			case 7:
				
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowbtnShop) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 8:
				
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowbtnClickTable) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 9:
					
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowbtnTable1) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 10:
				// Each copy waits 2.7 s and then takes one MoveTowards step, so copies started on
				// successive frames finish on successive frames and together move the camera
				// smoothly.
				StartCoroutine (lookcamera());
				break;
			case 11:
				
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowClickChefs) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 12:
				StartCoroutine (hidepanelfinish());
				break;
			case 13:
				
				for (int i = 0; i < ListArrow.Length; i++) {
					if (ListArrow [i] == ArrowClickTableEat) {
						ListArrow [i].SetActive (true);
					} else {
						ListArrow [i].SetActive (false);
					}
				}
				break;
			case 14:
				StartCoroutine (hidepanelfinishEat());
				break;
			case 15:
				StartCoroutine (LookCameraPhucVu());
				break;
			case 16:
				StartCoroutine (clickcoin());
				break;
			}
		}
	}

	/// <summary>
	/// After 15 s the table arrow is shown again unless the tutorial has reached step 17.
	/// </summary>
	IEnumerator clickcoin(){
		yield return new WaitForSeconds (15f);
		if (CountHD != 17) {
		for (int i = 0; i < ListArrow.Length; i++) {
			if (ListArrow [i] == ArrowClickTableEat) {
				ListArrow [i].SetActive (true);
			} else {
				ListArrow [i].SetActive (false);
			}
		}
		}
	}

	IEnumerator hidepanelfinishEat(){
		yield return new WaitForSeconds (0);
		if (show2 == 0) {
			for (int i = 0; i < ListArrow.Length; i++) {
				if (ListArrow [i] == PanelHDGoiMon) {
					ListArrow [i].SetActive (true);
				} else {
					ListArrow [i].SetActive (false);
				}
			}
		}
		// After the delay the flag is set and the panel hidden; later copies still run this part
		// and hide it again.
		yield return new WaitForSeconds (3.5f);
		show2 = 1;
		PanelHDGoiMon.SetActive (false);

	}


	IEnumerator hidepanelfinish(){
		yield return new WaitForSeconds (0);
		if (show1 == 0) {
			for (int i = 0; i < ListArrow.Length; i++) {
				if (ListArrow [i] == PanelHDFinishNuongThit) {
					ListArrow [i].SetActive (true);
				} else {
					ListArrow [i].SetActive (false);
				}
			}
		}
		yield return new WaitForSeconds (3.5f);
		show1 = 1;
		PanelHDFinishNuongThit.SetActive (false);

	}
	IEnumerator LookCameraPhucVu(){
		yield return new WaitForSeconds (1.5f);
		// Follows objphucvu on table 16 only while the step is still 15, at 3 units per second.
		if (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj != null && CountHD == 15) {
			MovingCamera.movecm.transform.position = Vector3.MoveTowards (MovingCamera.movecm.transform.position, new Vector3 (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().objphucvu.transform.position.x, MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().objphucvu.transform.position.y, -10), 3f * Time.deltaTime);
		}
		// Step 15 becomes 16 once table 16 has an InsDoan object.
		if (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj != null && MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().InsDoan != null) {
			CountHD = 16;
		}
	}

	IEnumerator lookcamera(){
		yield return new WaitForSeconds (2.7f);
		if (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj != null && CountHD == 10) {
			MovingCamera.movecm.transform.position = Vector3.MoveTowards (MovingCamera.movecm.transform.position, new Vector3 (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().gm.transform.position.x, MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().gm.transform.position.y, -10), 3f * Time.deltaTime);
		}

		// Step 10 becomes 11 once gm on table 16 is parented to any of the four PosHuman slots.
		if (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj != null && (MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().gm.transform.parent == MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().PosHuman [0].transform ||
		    MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().gm.transform.parent == MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().PosHuman [1].transform ||
		    MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().gm.transform.parent == MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().PosHuman [2].transform ||
		    MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().gm.transform.parent == MangerPosTable.mang.PosTable [16].GetComponent<CheckPosTableNull> ().obj.GetComponent<ControllBanAn> ().PosHuman [3].transform)) {
			if(SaveHD == 0){
			if (CountHD == 10) {
				CountHD = 11;
			}
			}
		}

	}


		IEnumerator hidepanel(){
		yield return new WaitForSeconds (0);
		if (show == 0) {
			for (int i = 0; i < ListArrow.Length; i++) {
				if (ListArrow [i] == PanelHuongDanNuongThit) {
					ListArrow [i].SetActive (true);
				} else {
					ListArrow [i].SetActive (false);
				}
			}
		}
		yield return new WaitForSeconds (2.5f);
		show = 1;
		PanelHuongDanNuongThit.SetActive (false);

	}
	/// <summary>
	/// At step 5 the camera is sent back to table 17 after 0.5 s; at step 2 it goes to
	/// NhaNguyenLieu after a further 2 s, each tween linear over 4 s.
	/// </summary>
	IEnumerator waitspeed(){
		yield return new WaitForSeconds (0.5f);
		if (CountHD == 5) {
			iTween.MoveTo (MovingCamera.movecm.gameObject, iTween.Hash ("position", new Vector3 (MangerPosTable.mang.PosTable[17].position.x, MangerPosTable.mang.PosTable[17].position.y, -10), "time", 4f, "easetype", "linear"));
		}
		yield return new WaitForSeconds (2f);
		if (CountHD == 2) {
			iTween.MoveTo (MovingCamera.movecm.gameObject, iTween.Hash ("position", new Vector3 (ControllButton.crl.NhaNguyenLieu.transform.position.x,ControllButton.crl.NhaNguyenLieu.transform.position.y,-10), "time", 4f, "easetype", "linear"));
		}


		
	}
}
