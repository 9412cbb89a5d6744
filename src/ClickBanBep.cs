using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Drag, drop and tap handling for one stove; the script sits on a child of the stove, so
/// transform.parent and objeParent address the stove itself.
/// </summary>
public class ClickBanBep : MonoBehaviour {
    /// <summary>
    /// Holds the most recently awakened instance; with several stoves in the scene only the last
    /// one to run Awake is reachable here.
    /// </summary>
    public static  ClickBanBep click;
    public GameObject objeParent;
    Vector3 offset;
    Vector3 screenPoint;
    public bool checkdragbanbep;
    int numberlayer;
    public GameObject NenVang;
    Vector3 vec3;
    public bool CheckMoveHome;
    public GameObject objpos;
    float distance = 5;
    void Awake()
    {
        click = this;
    }
	// Use this for initialization
	void Start () {
        // Starting snap-back position; Update keeps it current while NenVang is hidden, so it
        // freezes at the last resting spot once dragging mode begins.
        vec3 = new Vector3(this.gameObject.transform.parent.position.x, this.gameObject.transform.parent.position.y,this.gameObject.transform.parent.position.z);
        // Base sorting order, restored when an overlap ends; an overlap raises it by exactly one.
        numberlayer = objeParent.GetComponent<SpriteRenderer>().sortingOrder; //lưu lại giá trị Layer lúc đầu
        
    }
  
	// Update is called once per frame
	void Update () {
        // NenVang visible means the stove is in move mode, so the position is not refreshed and a
        // bad drop can return to where the move started.
        if (NenVang.activeSelf == false)
        {
            //Lưu lại vị trí trong quá trình di chuyển
            vec3 = new Vector3(this.gameObject.transform.parent.position.x, this.gameObject.transform.parent.position.y, this.gameObject.transform.parent.position.z);
        }
       
	}
    void OnMouseExit()
    {
        if(ManagerSave.Level >= 5)
        {
            // Each exit starts its own two-second timer, so several quick exits hide the sell
            // button several times.
            StartCoroutine(waitflase());
        }
       
    }
    IEnumerator waitflase()
    {
        yield return new WaitForSeconds(2);
        ControllButton.crl.Sell.SetActive(false);
    }
    //Hàm xử lý nút khi click nhả ra
    void OnMouseUp()
    {
        //PHần hướng dẫn game
        if (HuongDanGame.SaveHD == 0)
        {
            // Tutorial steps 5 and 11 wait for a stove release; any other step is left unchanged.
            if (HuongDanGame.CountHD == 5)
            {
                HuongDanGame.CountHD = 6;
            }
            if (HuongDanGame.CountHD == 11)
            {
                HuongDanGame.CountHD = 12;
            }
        }
        ManagerSound.manager.Sound_5();
        // Drop handling runs only in move mode and only while neither the shop nor the ingredient
        // panel is open.
        if (NenVang.activeSelf == true)
        {
            if(ControllButton.crl.Shop.activeSelf == false && ControllButton.crl.PanelNguyenLieu.activeSelf == false)
            {
                //Thay đổi màu đỏ thì luôn về vị trí cũ
                if (gameObject.transform.parent.GetComponent<SpriteRenderer>().color == Color.red || (objpos != null && objpos.GetComponent<CheckPosTableNull>().obj != null) || (objpos == null))
                {
                    //Câu lệnh lặp lại vị trí spawm ban đầu
                    gameObject.transform.parent.position = vec3;
                }
                //Thay đổi bàn ăn từ gốc -> vị trí mới
                if (gameObject.transform.parent.GetComponent<SpriteRenderer>().color != Color.red && objpos != null && objpos.GetComponent<CheckPosTableNull>().obj == null)
                {
                    //Câu lệnh lặp lại spawm tới vị trí mới
                    gameObject.transform.parent.position = new Vector3(objpos.transform.position.x, objpos.transform.position.y, objpos.transform.position.z);
                }
                //==================================================Stop Dragging camera==================================================
                MovingCamera.movecm.checkDragCamera = false;
                // Cleared after placement, so overlaps that happen later no longer paint the stove
                // red.
                checkdragbanbep = false;
                Vector3 AmountSmall03 = new Vector3(0.05f, 0.05f, 0.05f);
                //Xử lý nút dừng không
                iTween.PunchScale(objeParent, iTween.Hash("amount", AmountSmall03, "time", 0.8f));
                // Hiding NenVang ends move mode and lets Update track the new resting position
                // again.
                NenVang.SetActive(false);
                //==================================================Stop Dragging camera==================================================
            }        
        }
        //==================================================Hiển thị  image về chọn món ăn==================================================
        //Xử lý MENU order ở đây
        ShowMenuPanel();        
        //==================================================Hiển thị  image về chọn món ăn==================================================
    }
    //Sau khi nha tay ra sẽ thực hiện , xứ lý order món ăn và màu nền
    void ShowMenuPanel()
    {   
        //Hiển thị panel lên
        if (ControllButton.crl.Shop.activeSelf == false && ControllButton.crl.PanelNguyenLieu.activeSelf == false)
        {
            //Sau khi click , và nhả nút bếp về thì hiện Vật phẩm order
            Vector3 AmountSmall03 = new Vector3(0.05f, 0.05f, 0.05f);
            //Bếp1 thì lấy 3 loại NL
            if (gameObject.transform.parent.gameObject.tag == "bep1")
            {
                ManagerObjectAll.manager.ListMenuBoxMax3.SetActive(true);
                ManagerObjectAll.manager.ListMenuBoxMax5.SetActive(false);
                //Lấy sprite Button bếp
                ManagerObjectAll.manager.btnMenuItem0.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieu[1];
            }
            else if (gameObject.transform.parent.gameObject.tag == "bep2")
            {
                ManagerObjectAll.manager.ListMenuBoxMax3.SetActive(true);
                ManagerObjectAll.manager.ListMenuBoxMax5.SetActive(false);
                ManagerObjectAll.manager.btnMenuItem0.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieu[3];
            }
            else if (gameObject.transform.parent.gameObject.tag == "bep3")
            {
                ManagerObjectAll.manager.ListMenuBoxMax3.SetActive(true);
                ManagerObjectAll.manager.ListMenuBoxMax5.SetActive(false);
                ManagerObjectAll.manager.btnMenuItem0.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieu[5];
            }
            else if (gameObject.transform.parent.gameObject.tag == "bep4")
            {
                ManagerObjectAll.manager.ListMenuBoxMax3.SetActive(false);
                ManagerObjectAll.manager.ListMenuBoxMax5.SetActive(true);
                ManagerObjectAll.manager.btnMenuItemMax50.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieuMax5[0];
                ManagerObjectAll.manager.btnMenuItemMax51.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieuMax5[1];
            }
            else if (gameObject.transform.parent.gameObject.tag == "bep5")
            {
                ManagerObjectAll.manager.ListMenuBoxMax3.SetActive(false);
                ManagerObjectAll.manager.ListMenuBoxMax5.SetActive(true);
                ManagerObjectAll.manager.btnMenuItemMax50.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieuMax5[2];
                ManagerObjectAll.manager.btnMenuItemMax51.GetComponent<Image>().sprite = ManagerObjectAll.manager.sprNguyenLieuMax5[3];
            }
            // ButtonMove receives this child object, not the stove itself.
            ManagerObjectAll.manager.ButtonMove(gameObject);
            //Hiển thị menu lên
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[0].position || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[1].position || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[2].position
                || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[5].position || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[10].position)
            {

                // For the five listed slots the camera moves only when not in move mode and not
                // already at orthographic size 4; every other position always pans.
                if (NenVang.activeSelf == false && MovingCamera.movecm.GetComponent<Camera>().orthographicSize != 4)
                {
                    // Z stays at -10 so the camera keeps its distance in front of the sprites.
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(gameObject.transform.parent.position.x, gameObject.transform.parent.position.y, -10f), "time", 0.5f, "easetype", "linear"));
                }
            }
            else
            {
                iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(gameObject.transform.parent.position.x, gameObject.transform.parent.position.y, -10f), "time", 0.5f, "easetype", "linear"));
            }
            //Hiển thị MenuThitNuong lên không cần thiết cho lắm
            if (NenVang.activeSelf == false)
            {
                // Tapping toggles the menu: open closes it, closed opens it after a short delay.
                if (ManagerObjectAll.manager.MenuThitNuong.activeSelf == false)
                {
                    StartCoroutine(showmenu());
                }
                else
                {
                    ManagerObjectAll.manager.MenuThitNuong.SetActive(false);
                }
            }
            //Xử lý nút dừng không
            iTween.PunchScale(objeParent, iTween.Hash("amount", AmountSmall03, "time", 0.8f));
        }
    }
    void OnMouseDown()
    {
        // Selling is offered only from level 5; a bep1 stove is listed for sale only while more
        // than one exists in lstbep1.
        if(ManagerSave.Level >= 5)
        {
            if (gameObject.transform.parent.tag == "bep1")
            {
                if (ManagerObjectAll.manager.lstbep1.Count > 1)
                {
                    // Added on every press, so repeated presses can list the same stove more than
                    // once.
                    ControllButton.lstsell.Add(gameObject.transform.parent.gameObject);
                    ControllButton.crl.Sell.SetActive(true);
                }
            }
            else
            {
                ControllButton.lstsell.Add(gameObject.transform.parent.gameObject);
                ControllButton.crl.Sell.SetActive(true);

            }

        }
        //Xử lý nút phình ra
        Vector3 AmountSmall03 = new Vector3(0.05f, 0.05f, 0.05f);
        //Xử lý nút phình ra
        iTween.PunchScale(objeParent, iTween.Hash("amount", AmountSmall03, "time", 0.8f));
        // Depth of the stove on screen, used so the cursor is converted at the stove's own
        // distance.
        screenPoint = Camera.main.WorldToScreenPoint(objeParent.transform.position);
        // Grab offset between the stove and the cursor, so the stove does not jump to centre on
        // the pointer at drag start.
        offset = objeParent.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }
    IEnumerator showmenu()
    {
        yield return new WaitForSeconds(0.2f);
        ManagerObjectAll.manager.MenuThitNuong.SetActive(true);
    }
    void OnMouseDrag()
    {
        // CheckMoveHome true blocks dragging even in move mode.
        if (NenVang.activeSelf == true && CheckMoveHome == false)
        {
            //Cho biết là ta đang drag bàn ăn và khi nào chạm vào 1 bàn khác thì không drag đc nữa
            checkdragbanbep = true;
            MovingCamera.movecm.checkDragCamera = true;
            // Converts at a fixed depth of 5, not screenPoint.z, so the offset from OnMouseDown
            // only lines up when the two depths match.
            Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            objeParent.transform.position = cursorPosition;
        }
    }
    void OnTriggerStay2D(Collider2D cl)
    {
        if (cl.gameObject.tag == "colliderbanbep" || cl.gameObject.tag == "collidertuongnha")
        {
            if (checkdragbanbep == true)
            {
                // Red marks an invalid spot only during a drag; OnMouseUp reads this colour to
                // snap back.
                objeParent.GetComponent<SpriteRenderer>().color = Color.red;
            }
            // Raised above the base order even when not dragging, so an overlapped stove draws on
            // top.
            objeParent.GetComponent<SpriteRenderer>().sortingOrder = numberlayer + 1;
        }
        if (cl.gameObject.tag == "pos")
        {
            // Remembers the last slot touched; OnMouseUp snaps onto it only if its
            // CheckPosTableNull.obj is empty.
            objpos = cl.gameObject;
        }
    }
    void OnTriggerExit2D(Collider2D cl)
    {
        if (cl.gameObject.tag == "colliderbanbep" || cl.gameObject.tag == "collidertuongnha")
        {
            objeParent.GetComponent<SpriteRenderer>().color = Color.white;
            objeParent.GetComponent<SpriteRenderer>().sortingOrder = numberlayer;
        }
        if (cl.gameObject.tag == "pos")
        {
            objpos = null;
            // Leaving a slot this stove occupies clears it, marking it free for other items. A
            // slot held by another item keeps its occupant.
            if (cl.gameObject.GetComponent<CheckPosTableNull>().obj == objeParent)
            {
                cl.gameObject.GetComponent<CheckPosTableNull>().obj = null;
            }
        }
    }
}
