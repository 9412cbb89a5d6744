/*
 * Runs the main menu, the settings and exit dialogs, the shop, the ingredient panel, and the
 * buying and selling of stations and tables. Start wires the menu, shop, ingredient and sell
 * buttons, and calls MuaBanBep to add the ten purchase handlers. After that, all work happens in
 * those click handlers, in the coroutines they start, and in Update. Update polls panel and coin
 * state every frame to toggle the house collider, the tier locks and labels, camera drag and the
 * Escape key, and it moves the reward popups toward their HUD counters. Purchases and sales read
 * and write the static counters in ManagerSave and the shared lists in ManagerObjectAll, and a
 * sale takes its target from the static lstsell list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ControllButton : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts can reach this component from their own Start on. If several
    /// instances exist, the last one to run Awake is the one stored here.
    /// </summary>
    public static ControllButton crl;
    /// <summary>
    /// Popup prefabs for the coin, experience and gem rewards. Each must have a Text at child 0 of
    /// child 0, because the code writes amounts such as "+80" or "-100" there.
    /// </summary>
    public GameObject Coin;
    public GameObject Exp;
    public GameObject Gem;
    /// <summary>
    /// Lock overlays, two per tier for tiers 2 to 5. Update hides a pair once ManagerSave.Level
    /// reaches that tier and shows it again while the level is lower.
    /// </summary>
    public GameObject[] Lockbtn2;
    public GameObject[] Lockbtn3;
    public GameObject[] Lockbtn4;
    public GameObject[] Lockbtn5;
    /// <summary>
    /// Price labels, two per tier. For an unlocked tier, Update writes the tier price or "Not Gold"
    /// into both labels. A locked tier's labels keep whatever text they last had.
    /// </summary>
    public Text[] txtbtn1;
    public Text[] txtbtn2;
    public Text[] txtbtn3;
    public Text[] txtbtn4;
    public Text[] txtbtn5;
    /// <summary>
    /// Indexed 0 for play, 1 for setting and 2 for exit. LastSpriteButton marks the pressed menu
    /// button, and BeginSpriteButton restores the other two.
    /// </summary>
    public Sprite[] LastSpriteButton;
    public Sprite[] BeginSpriteButton;
    public Button btnPlay;
    public Button btnSetting;
    public Button btnExit;
    public GameObject Menu;
    public Button btnOke;
    public Button btnSettinginGame;
    public GameObject Setting;
    public GameObject Exit;
    public Button btnYes;
    public Button btnNo;
    public Sprite[] sprBG;
    public GameObject BG;
    public GameObject GamePlay;
    public GameObject Shop;
    public GameObject NutbtnShop;
    public Button btnShop;
    public Button btnExitShop;
    public Button btnChef;
    public Button btnTable;
    public GameObject Chef;
    public GameObject Table;
    /// <summary>
    /// checkexit is copied from GamePlay.activeSelf every frame and tells the Oke and No buttons
    /// whether to go back to the menu or to the game. checksetting is true while the shop is open,
    /// and it blocks the in-game setting button and the Escape key.
    /// </summary>
    bool checkexit;
    bool checksetting;
    float _doubleTapTimeD;
    public GameObject NhaNguyenLieu;
    public GameObject PanelNguyenLieu;
    public Button btnExitNguyenLieu;
    public Button btnNguyenLieu1;
    public Button btnNguyenLieu2;
    public Button btnNguyenLieu3;
    public Button btnNguyenLieu4;
    public Text txt_Nl1;
    public Text txt_Nl2;
    public Text txt_Nl3;
    public Text txt_Nl4;
    public GameObject txt_not1;
    public GameObject txt_not2;
    public GameObject txt_not3;
    public GameObject txt_not4;
    /// <summary>
    /// Ingredients bought during the current panel visit, one counter per button. Each counter caps
    /// buying at three per station of the matching kind, and all four go back to 0 when the panel
    /// closes.
    /// </summary>
    public int number_Nl1;
    public int number_Nl2;
    public int number_Nl3;
    public int number_Nl4;
    public GameObject MouseHelp;
    /// <summary>
    /// The PolygonCollider2D on NhaNguyenLieu, cached in Start so Update can switch it on and off.
    /// </summary>
    PolygonCollider2D coll;
    /// <summary>
    /// Static, so every instance shares it and it outlives this component. The sell button always
    /// works on the last element, so the item to sell must be the one appended last.
    /// </summary>
    public static List<GameObject> lstsell = new List<GameObject>();
    public GameObject Sell;
    public Button btnSell;
    /// <summary>
    /// Popup of the latest sale. Update moves it toward the coin counter until DisGcoin destroys
    /// it.
    /// </summary>
    public GameObject gcoin;
    /// <summary>
    /// Target aspect ratio. Start sets the main camera's aspect to width / height, which is 1280 /
    /// 800 = 1.6 with these defaults.
    /// </summary>
    public float width = 1280;
    public float height = 800;
    void Awake()
    {
        crl = this;
    }
    IEnumerator waithelp()
    {
        yield return new WaitForSeconds(1.2f);
    }
    void Start()
    {
        // Cached before anything else, so the collider is ready when Update first runs.
        coll = NhaNguyenLieu.GetComponent<PolygonCollider2D>();
        // Adds the ten shop purchase listeners before the other buttons are wired.
        MuaBanBep();
        Camera.main.aspect = width / height;
        // Chef and Table are two shop pages. Pressing either tab leaves exactly one of them shown.
        btnChef.onClick.AddListener(delegate ()
        {
            ManagerSound.manager.Sound_4();
            Chef.SetActive(true);
            Table.SetActive(false);
        });
        btnTable.onClick.AddListener(delegate ()
        {
            Chef.SetActive(false);
            Table.SetActive(true);
            ManagerSound.manager.Sound_4();
        });
        // Leaves the menu for play. It hides the menu and background and shows GamePlay. Play gets
        // its highlight sprite and a 1.2 scale, and Setting and Exit go back to normal.
        btnPlay.onClick.AddListener(delegate ()
        {
            MovingCamera.movecm.checkDragCamera = false;
            StartCoroutine(waithelp());
            ManagerSound.manager.Sound_4();
            Menu.SetActive(false);
            GamePlay.SetActive(true);
            BG.SetActive(false);
            btnPlay.GetComponent<Image>().sprite = LastSpriteButton[0];
            btnPlay.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            btnSetting.GetComponent<Image>().sprite = BeginSpriteButton[1];
            btnSetting.transform.localScale = new Vector3(1, 1, 0);
            btnExit.GetComponent<Image>().sprite = BeginSpriteButton[2];
            btnExit.transform.localScale = new Vector3(1, 1, 0);
        });
        // Opens settings from the menu. GamePlay is not touched, so if Play was never pressed,
        // checkexit stays false and Oke later brings the menu back.
        btnSetting.onClick.AddListener(delegate ()
        {
            ManagerSound.manager.Sound_4();
            Setting.SetActive(true);
            Menu.SetActive(false);
            btnPlay.GetComponent<Image>().sprite = BeginSpriteButton[0];
            btnPlay.transform.localScale = new Vector3(1, 1, 0);
            btnSetting.GetComponent<Image>().sprite = LastSpriteButton[1];
            btnSetting.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            btnExit.GetComponent<Image>().sprite = BeginSpriteButton[2];
            btnExit.transform.localScale = new Vector3(1, 1, 0);
        });
        // Settings opened from inside the game. GamePlay stays active, so checkexit is true and
        // Oke returns to the game. The press does nothing while the shop is open.
        btnSettinginGame.onClick.AddListener(delegate ()
        {
            ManagerSound.manager.Sound_4();
            if (checksetting == false)
            {
                Setting.SetActive(true);
            }
        });
        // Shows the exit dialog in place of the menu and marks Exit as the pressed menu button.
        btnExit.onClick.AddListener(delegate ()
        {
            Menu.SetActive(false);
            Exit.SetActive(true);
            ManagerSound.manager.Sound_4();
            btnPlay.GetComponent<Image>().sprite = BeginSpriteButton[0];
            btnPlay.transform.localScale = new Vector3(1, 1, 0);
            btnSetting.GetComponent<Image>().sprite = BeginSpriteButton[1];
            btnSetting.transform.localScale = new Vector3(1, 1, 0);
            btnExit.GetComponent<Image>().sprite = LastSpriteButton[2];
            btnExit.transform.localScale = new Vector3(1.2f, 1.2f, 0);
        });
        // Closes settings and returns to where they were opened from, chosen by checkexit.
        // Example: settings opened from the menu before Play, so GamePlay is inactive, checkexit
        // is false, and the menu comes back.
        btnOke.onClick.AddListener(delegate ()
        {
            Setting.SetActive(false);
            ManagerSound.manager.Sound_4();
            if (checkexit == false)
            {
                Menu.SetActive(true);
            }
            else
            {
                GamePlay.SetActive(true);
            }
            btnSetting.GetComponent<Image>().sprite = BeginSpriteButton[1];
            btnSetting.transform.localScale = new Vector3(1, 1, 0);
        });
        // Application.Quit ends the app in a build and does nothing in the editor.
        btnYes.onClick.AddListener(delegate ()
        {
            Application.Quit();
            ManagerSound.manager.Sound_4();
        });
        // Cancels the exit dialog. As with Oke, checkexit decides whether the menu or the game is
        // shown again.
        btnNo.onClick.AddListener(delegate ()
        {
            if (checkexit == false)
            {
                Menu.SetActive(true);
            }
            else
            {
                GamePlay.SetActive(true);
            }
            ManagerSound.manager.Sound_4();
            Exit.SetActive(false);
            btnExit.GetComponent<Image>().sprite = BeginSpriteButton[2];
            btnExit.transform.localScale = new Vector3(1, 1, 0);
        });
        // The shop opens only while MenuThitNuong is hidden. It sets checksetting so Escape and
        // the in-game setting button are ignored. It also zooms the camera out to size 4 and
        // tweens it over 1 s to (6, 0.55, -10).
        btnShop.onClick.AddListener(delegate ()
        {
            if (ManagerObjectAll.manager.MenuThitNuong.activeSelf == false)
            {
                checksetting = true;
                NutbtnShop.SetActive(false);
                Shop.SetActive(true);
                ManagerSound.manager.Sound_4();
                Camera.main.GetComponent<Camera>().orthographicSize = 4;
                iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(+6f, +0.55f, -10), "time", 1f, "easetype", "linear"));
                MovingCamera.movecm.checkDragCamera = true;
            }
        });
        // Puts the camera back to size 2 and clears checksetting so Escape works again. The camera
        // position is left where the shop tween moved it.
        btnExitShop.onClick.AddListener(delegate ()
        {
            ManagerSound.manager.Sound_4();
            Camera.main.GetComponent<Camera>().orthographicSize = 2;
            Shop.SetActive(false);
            checksetting = false;
            NutbtnShop.SetActive(true);
            MovingCamera.movecm.checkDragCamera = false;
        });
        // Buys one NguyenLieu1 for 7 coins. The per-visit cap is three per lstbep1 station: with
        // two stations, at most 2 * 3 = 6 presses succeed per visit, and with no station the cap
        // is 0 and nothing is bought. The label is refreshed even when the buy is refused.
        btnNguyenLieu1.onClick.AddListener(delegate ()
        {
            if (ManagerSave.Coin >= 7)
            {
                if (number_Nl1 < ManagerObjectAll.manager.lstbep1.Count * 3)
                {
                    ManagerSound.manager.Sound_4();
                    number_Nl1 = number_Nl1 + 1;
                    ManagerSave.NguyenLieu1 = ManagerSave.NguyenLieu1 + 1;
                    ManagerSave.Coin = ManagerSave.Coin - 7;
                }
            }
            txt_Nl1.text = "+" + number_Nl1;
        });
        // Same rule at 15 coins, capped by the lstbep2 count and adding to NguyenLieu2.
        btnNguyenLieu2.onClick.AddListener(delegate ()
        {
            if (ManagerSave.Coin >= 15)
            {
                if (number_Nl2 < ManagerObjectAll.manager.lstbep2.Count * 3)
                {
                    ManagerSound.manager.Sound_4();
                    ManagerSave.NguyenLieu2 = ManagerSave.NguyenLieu2 + 1;
                    number_Nl2 = number_Nl2 + 1;
                    ManagerSave.Coin = ManagerSave.Coin - 15;
                }
            }
            txt_Nl2.text = "+" + number_Nl2;
        });
        // Button 3 is capped by lstbep45 and adds one each to NguyenLieu4, 5, 6 and 7 (the
        // bep4/bep5 ingredients). Button 4 is capped by lstbep3 and adds to NguyenLieu3. So the
        // button number does not match the station list or the saved ingredient field.
        btnNguyenLieu3.onClick.AddListener(delegate ()
        {
            // Costs 17 coins and adds one to each of four saved ingredients with a single press,
            // so a visit with one lstbep45 station yields at most 3 of each.
            if (ManagerSave.Coin >= 17)
            {
                if (number_Nl3 < ManagerObjectAll.manager.lstbep45.Count * 3)
                {
                    ManagerSound.manager.Sound_4();
                    ManagerSave.NguyenLieu4 = ManagerSave.NguyenLieu4 + 1;
                    ManagerSave.NguyenLieu5 = ManagerSave.NguyenLieu5 + 1;
                    ManagerSave.NguyenLieu6 = ManagerSave.NguyenLieu6 + 1;
                    ManagerSave.NguyenLieu7 = ManagerSave.NguyenLieu7 + 1;
                    number_Nl3 = number_Nl3 + 1;
                    ManagerSave.Coin = ManagerSave.Coin - 17;
                }
            }
            txt_Nl3.text = "+" + number_Nl3;
        });
        // Costs 20 coins, capped by the lstbep3 count.
        btnNguyenLieu4.onClick.AddListener(delegate ()
        {
            if (ManagerSave.Coin >= 20)
            {
                if (number_Nl4 < ManagerObjectAll.manager.lstbep3.Count * 3)
                {
                    ManagerSound.manager.Sound_4();
                    ManagerSave.NguyenLieu3 = ManagerSave.NguyenLieu3 + 1;
                    number_Nl4 = number_Nl4 + 1;
                    ManagerSave.Coin = ManagerSave.Coin - 20;
                }
            }
            txt_Nl4.text = "+" + number_Nl4;
        });
        // Resets the per-visit counters and labels, so the three-per-station cap starts over on
        // the next visit. Ingredients already added to ManagerSave stay.
        btnExitNguyenLieu.onClick.AddListener(delegate ()
        {
            ManagerSound.manager.Sound_4();
            number_Nl1 = 0;
            number_Nl2 = 0;
            number_Nl3 = 0;
            number_Nl4 = 0;
            txt_Nl1.text = "0";
            txt_Nl2.text = "0";
            txt_Nl3.text = "0";
            txt_Nl4.text = "0";
            PanelNguyenLieu.SetActive(false);
            MovingCamera.movecm.checkDragCamera = false;
        });
        // Sells the last item in lstsell. It clears that item's saved keys, pays out, removes it
        // from the lists that track it and destroys it. An empty list just hides the button.
        btnSell.onClick.AddListener(delegate ()
        {
            if (lstsell.Count > 0)
            {
                // Must run while the item still exists and is still last in lstsell, because
                // DeleteKeyAll finds the slot by the item's position.
                DeleteKeyAll();
                    //Điểm bán
                    gcoin = Instantiate(Coin, lstsell[lstsell.Count - 1].transform.position, Quaternion.identity);
                    //Xóa bàn ăn và tất cả những thứ đã đặt trên nó
                    if (lstsell[lstsell.Count - 1].tag == "Obstacles")
                    {
                        // A table carries a ControllBanAn whose gm, gmnow, InsDoan and InsDoan1
                        // hold objects placed on it. Each is destroyed only when it is set.
                        if (lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().gm != null)
                        {
                            Destroy(lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().gm);
                        }
                        if (lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().gmnow != null)
                        {
                            Destroy(lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().gmnow);
                        }
                        if (lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            Destroy(lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().InsDoan);
                        }
                        if (lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().InsDoan1 != null)
                        {
                            Destroy(lstsell[lstsell.Count - 1].GetComponent<ControllBanAn>().InsDoan1);
                        }
                        ManagerObjectAll.manager.lstran.Remove(lstsell[lstsell.Count - 1].transform);
                        ManagerObjectAll.manager.lstobj.Remove(lstsell[lstsell.Count - 1]);
                    }
                    else
                    {
                        // Any item not tagged Obstacles hides the grill menu and drops the last
                        // ListObj entry.
                        ManagerObjectAll.manager.MenuThitNuong.SetActive(false);
                        ManagerObjectAll.ListObj.RemoveAt(ManagerObjectAll.ListObj.Count - 1);
                    }
                    //Xóa gia tri trong cac list trong MangerObject
                    switch (lstsell[lstsell.Count - 1].gameObject.tag)
                    {
                        // The tag sets the payout for a station and decides which ManagerObjectAll
                        // list loses its last entry. bep4 and bep5 share lstbep45. The payouts 80
                        // to 280 are each 20 below the shop prices 100 to 300.
                        case "bep1":
                            // Removes the last entry by index, not the sold object by reference.
                            ManagerObjectAll.manager.lstbep1.RemoveAt(ManagerObjectAll.manager.lstbep1.Count - 1);
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+80";
                            ManagerSave.Coin = ManagerSave.Coin + 80;
                            break;
                        case "bep2":
                            ManagerObjectAll.manager.lstbep2.RemoveAt(ManagerObjectAll.manager.lstbep2.Count - 1);
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+130";
                            ManagerSave.Coin = ManagerSave.Coin + 130;
                            break;
                        case "bep3":
                            ManagerObjectAll.manager.lstbep3.RemoveAt(ManagerObjectAll.manager.lstbep3.Count - 1);
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+180";
                            ManagerSave.Coin = ManagerSave.Coin + 180;
                            break;
                        case "bep4":
                            ManagerObjectAll.manager.lstbep45.RemoveAt(ManagerObjectAll.manager.lstbep45.Count - 1);
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+230";
                            ManagerSave.Coin = ManagerSave.Coin + 230;
                            break;
                        case "bep5":
                            ManagerObjectAll.manager.lstbep45.RemoveAt(ManagerObjectAll.manager.lstbep45.Count - 1);
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+280";
                            ManagerSave.Coin = ManagerSave.Coin + 280;
                            break;
                    }
                    // Tables are paid by object name. Unity adds a "(Clone)" suffix to the names
                    // of copies made with Instantiate, so these cases match tables spawned from
                    // prefabs with those names. If neither the tag nor the name matches any case,
                    // no coins are added and the popup keeps the prefab's text.
                    switch (lstsell[lstsell.Count - 1].gameObject.name)
                    {
                        case "bantrangkhan(Clone)":
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+80";
                            ManagerSave.Coin = ManagerSave.Coin + 80;
                            break;
                        case "bando(Clone)":
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+130";
                            ManagerSave.Coin = ManagerSave.Coin + 130;
                            break;
                        case "banvangkhan(Clone)":
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+180";
                            ManagerSave.Coin = ManagerSave.Coin + 180;
                            break;
                        case "bantimkhan(Clone)":
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+230";
                            ManagerSave.Coin = ManagerSave.Coin + 230;
                            break;
                        case "bandokhan(Clone)":
                            gcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+280";
                            ManagerSave.Coin = ManagerSave.Coin + 280;
                            break;
                    }
                    
                    // The popup is passed in, so a later sale that replaces gcoin does not change
                    // which object this coroutine destroys.
                    StartCoroutine(DisGcoin(gcoin));
                
                    // The item is destroyed and its entries are removed from lstsell and lstalltable.
                    Destroy(lstsell[lstsell.Count - 1]);
                    // This removal and the one from lstalltable below both drop the last entry by
                    // index.
                    lstsell.RemoveAt(lstsell.Count - 1);
                    ManagerObjectAll.manager.lstalltable.RemoveAt(ManagerObjectAll.manager.lstalltable.Count - 1);
            }
            // The button hides whether or not anything was sold.
            Sell.SetActive(false);
        });

    }
    /// <summary>
    /// Polls state every frame instead of reacting to events, so the locks, labels and flags follow
    /// any change to ManagerSave Coin or Level wherever it is made.
    /// </summary>
    private void Update()
    {
        // While the exit or settings dialog is open, the house collider is turned off.
        if (Exit.activeSelf == true || Setting.activeSelf == true)
        {
            coll.enabled = false;
        }
        if (Exit.activeSelf == false && Setting.activeSelf == false)
        {
            coll.enabled = true;
        }
        // While the menu is shown, the camera is held at size 2 and checkDragCamera stays set.
        if (Menu.activeSelf == true)
        {
            MovingCamera.movecm.checkDragCamera = true;
            MovingCamera.movecm.GetComponent<Camera>().orthographicSize = 2;
        }
        // The ingredient panel turns the same house collider off, reading it again through
        // GetComponent rather than through coll.
        if (PanelNguyenLieu.activeSelf == true)
        {
            NhaNguyenLieu.GetComponent<PolygonCollider2D>().enabled = false;
        }
        else
        {
            NhaNguyenLieu.GetComponent<PolygonCollider2D>().enabled = true;
        }
        // Tier 1 has no lock, so its two labels only switch between "100" and "Not Gold".
        if (ManagerSave.Coin >= 100)
        {
            txtbtn1[0].text = "100";
            txtbtn1[1].text = "100";
        }
        else
        {
            txtbtn1[0].text = "Not Gold";
            txtbtn1[1].text = "Not Gold";
        }
        // Tiers 2 to 5 unlock at the level with the same number. Example: Level 3 with 180 coins
        // hides the tier 2 and tier 3 locks, shows "150" for tier 2 and "Not Gold" for tier 3, and
        // keeps tiers 4 and 5 locked.
        if (ManagerSave.Level >= 2)
        {
            Lockbtn2[0].SetActive(false);
            Lockbtn2[1].SetActive(false);
            if (ManagerSave.Coin >= 150)
            {
                txtbtn2[0].text = "150";
                txtbtn2[1].text = "150";
            }
            else
            {
                txtbtn2[0].text = "Not Gold";
                txtbtn2[1].text = "Not Gold";
            }
        }
        else
        {
            Lockbtn2[0].SetActive(true);
            Lockbtn2[1].SetActive(true);
        }
        if (ManagerSave.Level >= 3)
        {
            Lockbtn3[0].SetActive(false);
            Lockbtn3[1].SetActive(false);
            if (ManagerSave.Coin >= 200)
            {
                txtbtn3[0].text = "200";
                txtbtn3[1].text = "200";
            }
            else
            {
                txtbtn3[0].text = "Not Gold";
                txtbtn3[1].text = "Not Gold";
            }
        }
        else
        {
            Lockbtn3[0].SetActive(true);
            Lockbtn3[1].SetActive(true);
        }
        if (ManagerSave.Level >= 4)
        {
            Lockbtn4[0].SetActive(false);
            Lockbtn4[1].SetActive(false);
            if (ManagerSave.Coin >= 250)
            {
                txtbtn4[0].text = "250";
                txtbtn4[1].text = "250";
            }
            else
            {
                txtbtn4[0].text = "Not Gold";
                txtbtn4[1].text = "Not Gold";
            }
        }
        else
        {
            Lockbtn4[0].SetActive(true);
            Lockbtn4[1].SetActive(true);
        }
        if (ManagerSave.Level >= 5)
        {
            Lockbtn5[0].SetActive(false);
            Lockbtn5[1].SetActive(false);
            if (ManagerSave.Coin >= 300)
            {
                txtbtn5[0].text = "300";
                txtbtn5[1].text = "300";
            }
            else
            {
                txtbtn5[0].text = "Not Gold";
                txtbtn5[1].text = "Not Gold";
            }
        }
        else
        {
            Lockbtn5[0].SetActive(true);
            Lockbtn5[1].SetActive(true);
        }
        // MoveCoin moves the purchase popups. The sale popup is moved below at 7 units per second,
        // faster than MoveCoin's 5. MoveTowards never overshoots, so the popup stops exactly at
        // PosCoin.
        MoveCoin();
        if (gcoin != null)
        {
            gcoin.transform.position = Vector3.MoveTowards(gcoin.transform.position, ManagerObjectAll.manager.PosCoin, 7 * Time.deltaTime);
        }
        // Checked after the menu block above, so while the panel is open, checkDragCamera is set
        // whatever the menu state.
        if (PanelNguyenLieu.activeSelf == true)
        {
            MovingCamera.movecm.checkDragCamera = true;
        }
        // The thresholds 7, 15, 17 and 20 are the four ingredient prices, and each flag shows
        // while coins are below its price. Example: 16 coins falls in the 15-to-17 range, so flags
        // 1 and 2 hide and flags 3 and 4 show. The five ranges do not overlap and cover every
        // value, so exactly one block runs each frame.
        if (ManagerSave.Coin < 7)
        {
            txt_not1.SetActive(true);
            txt_not2.SetActive(true);
            txt_not3.SetActive(true);
            txt_not4.SetActive(true);
        }
        if (ManagerSave.Coin >= 7 && ManagerSave.Coin < 15)
        {
            txt_not1.SetActive(false);
            txt_not2.SetActive(true);
            txt_not3.SetActive(true);
            txt_not4.SetActive(true);
        }
        if (ManagerSave.Coin >= 15 && ManagerSave.Coin < 17)
        {
            txt_not1.SetActive(false);
            txt_not2.SetActive(false);
            txt_not3.SetActive(true);
            txt_not4.SetActive(true);
        }
        if (ManagerSave.Coin >= 17 && ManagerSave.Coin < 20)
        {
            txt_not1.SetActive(false);
            txt_not2.SetActive(false);
            txt_not3.SetActive(false);
            txt_not4.SetActive(true);
        }
        if (ManagerSave.Coin >= 20)
        {
            txt_not1.SetActive(false);
            txt_not2.SetActive(false);
            txt_not3.SetActive(false);
            txt_not4.SetActive(false);
        }
        // Recomputed every frame, so Oke and No always see the current GamePlay state.
        if (GamePlay.activeSelf == false)
        {
            checkexit = false;
        }
        else
        {
            checkexit = true;
        }
        // Escape does nothing while the shop is open. Otherwise it calls MyAdvertisement.ExitGame
        // when isAd returns true, and opens the exit dialog when it does not.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (checksetting == false)
            {
                if (MyAdvertisement.isAd() == true)
                {
                    MyAdvertisement.ExitGame();
                }
                else
                {
                    Exit.SetActive(true); ;
                }
            }
        }
    }

    /// <summary>
    /// Purchase buttons in price order. Index n costs 100 + 50 * n coins and needs Level n + 1.
    /// Chef buttons spawn Banbep[n] and table buttons spawn Banan[n].
    /// </summary>
    public Button[] btnPiceChef;
    public Button[] btnPiceTable;
    /// <summary>
    /// Set by CheckPosNull to one free slot, or to null when no slot is free.
    /// </summary>
    Transform[] lsttran;
    /// <summary>
    /// The most recently bought item. InsPice reads its position one second after the purchase to
    /// place the popups.
    /// </summary>
    private GameObject objtabel;
    /// <summary>
    /// 1 for one second after a purchase, which refuses any other purchase in that time. waitclick
    /// sets it back to 0.
    /// </summary>
    int numberclick;
    IEnumerator waitclick()
    {
        yield return new WaitForSeconds(1);
        numberclick = 0;
    }
    /// <summary>
    /// All ten handlers run the same steps with their own tier: check level and coins, check the
    /// debounce and for a free slot, charge, spawn the item, then start the popup coroutines and
    /// move the camera.
    /// </summary>
    public void MuaBanBep()
    {
        btnPiceChef[0].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 1 && ManagerSave.Coin >= 100)
            {
                // Because of the short-circuit &&, CheckPosNull runs only when numberclick is 0,
                // and it refreshes lsttran for the spawn below.
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;    
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_1();
                    // disable and wait start in the same frame. wait spawns the popups at 1 s, and
                    // disable destroys them at 3 s.
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    // Tells wait which price to print on the coin popup.
                    coutpice = 1;
                    // Experience +2 and gem +1 match the "+2" and "+1" texts that InsPice puts on
                    // the popups.
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 100;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    // CheckPosNull, in the test above, leaves one position in lsttran, so this
                    // random pick always picks index 0.
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banbep[0], lsttran[randompostabel].position, Quaternion.identity);
                    // Closes the shop at normal zoom and tweens the camera at speed 5 to centre on
                    // the new item.
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Tier 2: needs Level 2 and 150 coins, spawns Banbep[1] and plays Sound_3 where tier 1
        // plays Sound_1.
        btnPiceChef[1].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 2 && ManagerSave.Coin >= 150)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 2;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 150;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banbep[1], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Tier 3: needs Level 3 and 200 coins and spawns Banbep[2].
        btnPiceChef[2].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 3 && ManagerSave.Coin >= 200)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 3;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 200;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banbep[2], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Tier 4: needs Level 4 and 250 coins and spawns Banbep[3].
        btnPiceChef[3].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 4 && ManagerSave.Coin >= 250)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;    
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 4;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 250;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banbep[3], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Tier 5: needs Level 5 and 300 coins and spawns Banbep[4].
        btnPiceChef[4].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 5 && ManagerSave.Coin >= 300)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 5;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 300;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banbep[4], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Table tier 1: the same steps and price as chef tier 1, but it spawns Banan[0] and plays
        // Sound_3.
        btnPiceTable[0].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 1 && ManagerSave.Coin >= 100)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 1;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 100;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banan[0], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }

            }
        });
        // Table tier 2: needs Level 2 and 150 coins and spawns Banan[1].
        btnPiceTable[1].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 2 && ManagerSave.Coin >= 150)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 2;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 150;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banan[1], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Table tier 3: needs Level 3 and 200 coins and spawns Banan[2].
        btnPiceTable[2].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 3 && ManagerSave.Coin >= 200)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 3;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 200;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banan[2], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Table tier 4: needs Level 4 and 250 coins and spawns Banan[3].
        btnPiceTable[3].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 4 && ManagerSave.Coin >= 250)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 4;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 250;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banan[3], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
        // Table tier 5: needs Level 5 and 300 coins and spawns Banan[4].
        btnPiceTable[4].onClick.AddListener(delegate ()
        {
            if (ManagerSave.Level >= 5 && ManagerSave.Coin >= 300)
            {
                if (numberclick == 0 && CheckPosNull())
                {
                    checksetting = false;
                    numberclick = 1;
                    StartCoroutine(waitclick());
                    NutbtnShop.SetActive(true);
                    ManagerSound.manager.Sound_3();
                    StartCoroutine(disable());
                    StartCoroutine(wait());
                    coutpice = 5;
                    ManagerSave.CountImageLevel = ManagerSave.CountImageLevel + 2;
                    ManagerSave.Coin = ManagerSave.Coin - 300;
                    ManagerSave.Gem = ManagerSave.Gem + 1;
                    int randompostabel = Random.Range(0, lsttran.Length);
                    objtabel = Instantiate(ManagerObjectAll.manager.Banan[4], lsttran[randompostabel].position, Quaternion.identity);
                    Camera.main.GetComponent<Camera>().orthographicSize = 2;
                    Shop.SetActive(false);
                    MovingCamera.movecm.checkDragCamera = false;
                    iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(objtabel.transform.position.x, objtabel.transform.position.y, -10), "speed", 5f, "easetype", "linear"));
                }
            }
        });
    }
    /// <summary>
    /// Goes through every table slot and keeps only the last one with nothing on it. If every slot
    /// is taken, lsttran is null and it returns false, so the purchase is refused before any coin
    /// is taken.
    /// </summary>
    public bool CheckPosNull()
    {
        // Cleared first, so a leftover slot from an earlier call never counts as free.
        lsttran = null;
        for (int i = 0; i < MangerPosTable.mang.PosTable.Length; i++)
        {
            if (MangerPosTable.mang.PosTable[i].GetComponent<CheckPosTableNull>().obj == null)
            {
                // A later free slot replaces an earlier one. Example: of three slots, 0 and 2 are
                // free, so lsttran ends up holding PosTable[2].
                lsttran = new Transform[] { MangerPosTable.mang.PosTable[i] };
            }
        }
        return lsttran != null;
    }
    /// <summary>
    /// Tier of the latest purchase, 1 to 5, read by wait when its delay ends.
    /// </summary>
    int coutpice;
    /// <summary>
    /// Runs one second after a purchase. It spawns the three popups through InsPice, then writes
    /// minus the tier price on the coin popup. Example: coutpice 3 gives "-200".
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        InsPice();
        // A value outside 1 to 5 leaves the coin popup with the prefab's text.
        switch (coutpice)
        {
            case 1:
                if (g1 != null)
                {
                    g1.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "-100";
                }
                break;
            case 2:
                if (g1 != null)
                {
                    g1.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "-150";
                }
                break;
            case 3:
                if (g1 != null)
                {
                    g1.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "-200";
                }
                break;
            case 4:
                if (g1 != null)
                {
                    g1.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "-250";
                }
                break;
            case 5:
                if (g1 != null)
                {
                    g1.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "-300";
                }
                break;
        }
    }
    /// <summary>
    /// Popups of the latest purchase: g1 coin, g2 experience and g3 gem. A newer purchase
    /// overwrites these fields.
    /// </summary>
    GameObject g1, g2, g3;
    /// <summary>
    /// Called from Update. Each popup moves at 5 world units per second toward its HUD position,
    /// which at 60 frames per second is about 0.083 units a frame. Destroyed popups compare equal
    /// to null in Unity, so they are skipped.
    /// </summary>
    public void MoveCoin()
    {
        if (g1 != null)
        {
            g1.transform.position = Vector3.MoveTowards(g1.transform.position, ManagerObjectAll.manager.PosCoin, 5 * Time.deltaTime);
        }
        if (g2 != null)
        {
            g2.transform.position = Vector3.MoveTowards(g2.transform.position, ManagerObjectAll.manager.PosExp, 5 * Time.deltaTime);
        }
        if (g3 != null)
        {
            g3.transform.position = Vector3.MoveTowards(g3.transform.position, ManagerObjectAll.manager.PosGem, 5 * Time.deltaTime);
        }
    }
    IEnumerator disable()
    {
        // wait() spawns this purchase's popups after 1 s; they are kept here at 1.5 s, before a
        // later purchase (at least 1 s later) can replace g1 to g3.
        yield return new WaitForSeconds(1.5f);
        GameObject[] popups = { g1, g2, g3 };
        yield return new WaitForSeconds(1.5f);
        // Three seconds after the purchase, the three HUD counters get a 0.3 punch scale over 1 s
        // as the popups are removed.
        iTween.PunchScale(ManagerObjectAll.manager.UICoin, iTween.Hash("amount", new Vector3(.3f, .3f, 0), "time", 1f, "easetype", "linear"));
        iTween.PunchScale(ManagerObjectAll.manager.UIExp, iTween.Hash("amount", new Vector3(.3f, .3f, 0), "time", 1f, "easetype", "linear"));
        iTween.PunchScale(ManagerObjectAll.manager.UIGem, iTween.Hash("amount", new Vector3(.3f, .3f, 0), "time", 1f, "easetype", "linear"));
        Destroy(popups[0]);
        Destroy(popups[1]);
        Destroy(popups[2]);
    }
    /// <summary>
    /// The sale counterpart of disable. After 1.5 s, it punches the coin counter and destroys the
    /// given popup.
    /// </summary>
    IEnumerator DisGcoin(GameObject popup)
    {
        yield return new WaitForSeconds(1.5f);
        iTween.PunchScale(ManagerObjectAll.manager.UICoin, iTween.Hash("amount", new Vector3(.3f, .3f, 0), "time", 1f, "easetype", "linear"));
        Destroy(popup);
    }
    /// <summary>
    /// Needs objtabel, which the purchase handler sets before starting wait. The coin popup's
    /// amount is written afterwards by wait, so this method sets only the experience and gem texts.
    /// </summary>
    public void InsPice()
    {
        ManagerSound.manager.Sound_1();
        ManagerSound.manager.Sound_6();
        g1 = Instantiate(Coin, objtabel.transform.position, Quaternion.identity);
        g2 = Instantiate(Exp, objtabel.transform.position, Quaternion.identity);
        g3 = Instantiate(Gem, objtabel.transform.position, Quaternion.identity);
        g2.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+2";
        g3.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+1";
    }
    /// <summary>
    /// Clears the saved PlayerPrefs keys for the slot whose position equals the item being sold.
    /// Slot i owns every key starting with "Key" + i. The loop checks every slot and needs an exact
    /// position match. The Gmnow, LayerGmnow and PosTarget keys are only cleared from
    /// level 10 on.
    /// </summary>
    void DeleteKeyAll()
    {
        // Example: if the item sits at PosTable[3], keys such as "Key3", "Key3Human" and
        // "Key3DoAN" are deleted.
        for (int i = 0; i < MangerPosTable.mang.PosTable.Length; i++)
        {
            if (lstsell.Count > 0)
            {
                // Unity's Vector3 == counts vectors as equal when they differ by less than about
                // 1e-5, so the item must sit on the slot's position.
                if (lstsell[lstsell.Count - 1].transform.position == MangerPosTable.mang.PosTable[i].transform.position)
                {
                    PlayerPrefs.DeleteKey("Key" + i);
                    PlayerPrefs.DeleteKey("Key" + i + "Human");
                    PlayerPrefs.DeleteKey("Key" + i + "DoAN");
                    PlayerPrefs.DeleteKey("Key" + i + "RD");
                    PlayerPrefs.DeleteKey("Key" + i + "RDOAN");
                    PlayerPrefs.DeleteKey("Key" + i + "IsCheck");
                    PlayerPrefs.DeleteKey("Key" + i + "InsDoBep");
                    PlayerPrefs.DeleteKey("Key" + i + "NameIns");
                    PlayerPrefs.DeleteKey("Key" + i + "DemComplete");

                    PlayerPrefs.DeleteKey("Key" + i + "ScaleCoin");
                    PlayerPrefs.DeleteKey("Key" + i + "CountTime");
                    // Below level 10, these three keys of the slot are left in PlayerPrefs.
                    if (ManagerSave.Level >= 10)
                    {
                        PlayerPrefs.DeleteKey("Key" + i + "Gmnow");
                        PlayerPrefs.DeleteKey("Key" + i + "LayerGmnow");
                        PlayerPrefs.DeleteKey("Key" + i + "PosTarget");
                    }
                }
            }
        }
    }
}
