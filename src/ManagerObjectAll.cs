/*
 * Acts as a scene-wide hub. Awake stores the instance in the static manager field so other scripts
 * can reach its lists and UI references, and it derives isChef from the five Chef flags. Each
 * frame, Update copies currency, level and storage values from ManagerSave into the texts and fill
 * bars. It also advances ManagerSave.Level when the level counter reaches its target, recomputes
 * isChef, and turns four UI anchors into world positions. The remaining public methods append
 * objects to lists as other scripts call them, and ButtonMove and ClickCurrent show or hide child
 * objects of the newest recorded object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Public fields are serialized by Unity, so their values come from the Inspector unless a script
/// assigns them. The public List fields start empty here, but a scene that stores serialized
/// entries for them replaces those empty lists when it loads.
/// </summary>
public class ManagerObjectAll : MonoBehaviour {
    /// <summary>
    /// Static handle to the instance that ran Awake. If more than one ManagerObjectAll wakes, the
    /// one whose Awake runs last is the one stored, and every caller of manager sees only that
    /// instance.
    /// </summary>
    public static ManagerObjectAll manager;
    public GameObject[] Banbep;
    public GameObject[] Banan;
    /// <summary>
    /// Rewritten from ManagerSave every frame in Update, so any text another script puts in these
    /// fields is replaced on the next frame. txtRangeLevel is written twice per frame whenever the
    /// level is between 1 and 65.
    /// </summary>
    public Text txtLevel, txtRangeLevel, txtCoin, txtGem, txtTulanh;
    /// <summary>
    /// Both are driven through Image.fillAmount, which Unity clamps to the range 0 to 1, so a
    /// product above 1 in Update just shows a full bar.
    /// </summary>
    public Image imgtulanh, imgcountlevel;
    public GameObject[] InsNguyenLieu;
    public GameObject[] InsNguyenLieuPhu;
    public GameObject dia;
    /// <summary>
    /// Every object passed to ClickCurrent, in call order. Entries are never removed here, so Count
    /// grows with each call and only the newest entry is acted on.
    /// </summary>
    public List<GameObject> lst = new List<GameObject>();
    /// <summary>
    /// lstobj and lstran are appended together by AddPosTableEat, so index i of lstran is the
    /// transform of index i of lstobj as long as no other code changes one list without the other.
    /// </summary>
    public List<GameObject> lstobj = new List<GameObject>();
    public List<Transform> lstran = new List<Transform>();
    /// <summary>
    /// Filled by AddHuman, one entry per call, with no duplicate check.
    /// </summary>
    public List<GameObject> lsthuman = new List<GameObject>();
    /// <summary>
    /// Filled by addlistall, one entry per call; the same object can appear more than once.
    /// </summary>
    public List<GameObject> lstalltable = new List<GameObject>();
    public Sprite[] sprNguyenLieu;
    public GameObject[] InsDauBep;

    /// <summary>
    /// Four separate lists filled by addbep1, addbep2, addbep3 and addbep45 respectively. Each add
    /// appends without checking for duplicates.
    /// </summary>
    public List<GameObject> lstbep1 = new List<GameObject>();
    public List<GameObject> lstbep2 = new List<GameObject>();
    public List<GameObject> lstbep3 = new List<GameObject>();
    public List<GameObject> lstbep45 = new List<GameObject>();

    public Button btnMenuItem0;
    public Button btnMenuItemMax50;
    public Button btnMenuItemMax51;
    public GameObject ListMenuBoxMax3;
    public GameObject ListMenuBoxMax5;
    public GameObject[] InsNguyenLieuMax5;
    public GameObject[] InsNguyenLieuPhuMax5;
    public Sprite[] sprNguyenLieuMax5;


    public GameObject PanelTulanh, Tulanh;
    /// <summary>
    /// World position of the Tulanh object, recomputed at the end of every Update from its
    /// on-screen position.
    /// </summary>
    public Vector3 posTulanh;

    public GameObject UIGem;
    /// <summary>
    /// PosGem, PosExp and PosCoin follow the same pattern as posTulanh: each is recomputed at the
    /// end of every Update from the matching UI object.
    /// </summary>
    public Vector3 PosGem;

    public GameObject UIExp;
    public Vector3 PosExp;

    public GameObject UICoin;
    public Vector3 PosCoin;

    /// <summary>
    /// Both buttons receive the same listener the first time ButtonMove records an object.
    /// </summary>
    public Button Move, MoveMax5;
    /// <summary>
    /// Hidden by a click on either Move button, in the same listener that shows the first child of
    /// the newest ListObj entry.
    /// </summary>
    public GameObject MenuThitNuong;

    /// <summary>
    /// Static, so it belongs to the class rather than to one instance and is not reset when a new
    /// instance runs Awake. ButtonMove appends to it, and the button listeners read its last entry.
    /// </summary>
    public static List<GameObject> ListObj = new List<GameObject>();

    public Transform[] left, left1, right, right1;
    public Transform poschung, poschung1;

    public GameObject[] Khachhang;

    /// <summary>
    /// Awake runs before any Start in the scene, so other scripts can use manager from their own
    /// Start. isChef becomes the number of leading Chef flags equal to 1: flags 1,1,0,1,1 give 2,
    /// because the third check fails and every later check also needs Chef3. If Chef1 is not 1, no
    /// branch fires and isChef keeps its serialized value.
    /// </summary>
    private void Awake() {
        manager = this;
        if (Chef1 == 1) {
            isChef = 1;
        }
        // The checks run from loosest to strictest, so each later match overwrites the earlier
        // one. Reordering them would leave a smaller count in isChef.
        if (Chef1 == 1 && Chef2 == 1) {
            isChef = 2;
        }

        if (Chef1 == 1 && Chef2 == 1 && Chef3 == 1) {
            isChef = 3;
        }

        if (Chef1 == 1 && Chef2 == 1 && Chef3 == 1 && Chef4 == 1) {
            isChef = 4;
        }

        if (Chef1 == 1 && Chef2 == 1 && Chef3 == 1 && Chef4 == 1 && Chef5 == 1) {
            isChef = 5;
        }
    }

    /// <summary>
    /// Records obj as the newest target for the Move buttons. The listeners look up ListObj[Count -
    /// 1] when clicked instead of capturing obj, so a later call retargets both buttons without
    /// adding more listeners. Example: calls with A and then B, followed by a click, show B's first
    /// child and hide MenuThitNuong.
    /// </summary>
    public void ButtonMove(GameObject obj) {
        ListObj.Add(obj);
        // The listeners are attached on the first call only, so one click runs them once. The
        // target object must have at least one child, or GetChild(0) throws when the button is
        // clicked.
        if (ListObj.Count == 1) {
            Move.onClick.AddListener(delegate {
                // The index is evaluated at click time. ButtonMove adds an entry before it
                // attaches the listener, so at least one entry exists unless other code empties
                // the static list.
                ListObj[ListObj.Count - 1].transform.GetChild(0).gameObject.SetActive(true);
                MenuThitNuong.SetActive(false);
            });
            MoveMax5.onClick.AddListener(delegate {
                ListObj[ListObj.Count - 1].transform.GetChild(0).gameObject.SetActive(true);
                MenuThitNuong.SetActive(false);
            });
        }

        if (ListObj.Count > 1) {
            if (!ListObj[ListObj.Count - 1].transform.GetChild(0).gameObject.activeSelf)
                ListObj[ListObj.Count - 1].transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs every frame and does four things in order: it copies saved values into the texts and
    /// bars, raises the level when its counter reaches the target, recomputes isChef, and refreshes
    /// the four world anchor positions. Each level-up resets the counter to zero, so at most one
    /// level is gained per frame.
    /// </summary>
    private void Update() {
        // Concatenating with an empty string turns the numeric value into its text form.
        txtLevel.text = "" + ManagerSave.Level;
        // Replaced by the switch below for levels 1 to 65. RangeLevel stays on screen only for
        // level values outside that range.
        txtRangeLevel.text = "" + ManagerSave.RangeLevel;
        txtCoin.text = "" + ManagerSave.Coin;
        txtGem.text = "" + ManagerSave.Gem;
        // The verbatim string puts a literal backslash between count and capacity, so a count of
        // 37 is shown as 37\50.
        txtTulanh.text = ManagerSave.TuDoAn + @"\50";
        // 0.02 is 1/50, which matches the capacity shown in txtTulanh: a count of 25 gives a half
        // bar and 50 gives a full one.
        imgtulanh.fillAmount = 0.02f * ManagerSave.TuDoAn;

        // Each level case shows "count\target" and scales the bar by about 1/target. Level-up
        // fires when the rendered text equals the target. A count that skips past the target
        // (10 x level up to level 24, 250 from 25 to 64) is first held at the target, so it matches.
        int target = ManagerSave.Level <= 24 ? 10 * ManagerSave.Level : 250;
        if (ManagerSave.Level >= 1 && ManagerSave.Level <= 64 && ManagerSave.CountImageLevel > target) {
            ManagerSave.CountImageLevel = target;
        }
        // Every case from 1 to 64 follows one pattern. It shows count and target, fills the bar,
        // and when the text reads target\target it plays Sound_2, resets the counter to 0, raises
        // the level by one and calls the advertisement. Level values outside 1 to 65 match no
        // case, so txtRangeLevel keeps RangeLevel and the bar keeps its last fill.
        switch (ManagerSave.Level) {
            case 1:
                // The level-up test compares text, so it matches only when the counter renders
                // exactly as 10. The clamp above turns any larger count into 10 first.
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\10";
                // The counter times 0.1: a count of 4 gives 0.4, and 10 gives a full bar in the
                // same frame as the level-up.
                imgcountlevel.fillAmount = 0.1f * ManagerSave.CountImageLevel;
                // In C#, "10\\10" is the same text as the verbatim @"10\10" built above, so the
                // two forms compare equal.
                if (txtRangeLevel.text == "10\\10") {
                    // Sound_2 is reached through the static ManagerSound.manager, which must
                    // already be assigned when a level-up frame arrives, or this call throws.
                    ManagerSound.manager.Sound_2();
                    // Resetting here makes the next level count from zero instead of carrying over
                    // the 10 already earned.
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 2;
                    // Level and counter are written before the ad call, so on the next frame the
                    // level 2 case runs with a counter of 0.
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 2:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\20";
                // 0.05 is 1/20: a counter of 12 fills 60% of the bar, and 20 fills it completely.
                imgcountlevel.fillAmount = 0.05f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "20\\20") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 3;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 3:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\30";
                // 0.033 approximates 1/30: a count of 30 gives 0.99, so the bar sits just short of
                // full on the frame the level-up fires.
                imgcountlevel.fillAmount = 0.033f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "30\\30") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 4;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 4:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\40";
                imgcountlevel.fillAmount = 0.025f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "40\\40") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 5;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 5:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\50";
                // 0.02 times 50 is exactly 1, so the bar is full at the target.
                imgcountlevel.fillAmount = 0.02f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "50\\50") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 6;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 6:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\60";
                // 0.0167 approximates 1/60: a count of 60 gives 1.002, which fillAmount clamps to
                // 1.
                imgcountlevel.fillAmount = 0.0167f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "60\\60") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 7;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 7:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\70";
                imgcountlevel.fillAmount = 0.0143f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "70\\70") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 8;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 8:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\80";
                imgcountlevel.fillAmount = 0.0125f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "80\\80") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 9;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 9:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\90";
                // 0.011 is slightly under 1/90: a count of 90 gives 0.99.
                imgcountlevel.fillAmount = 0.011f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "90\\90") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 10;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 10:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\100";
                // 0.01 is exactly 1/100, so the bar shows the counter directly as a percentage.
                imgcountlevel.fillAmount = 0.01f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "100\\100") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 11;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 11:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\110";
                // 0.009 times 110 gives 0.99 at the target.
                imgcountlevel.fillAmount = 0.009f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "110\\110") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 12;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 12:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\120";
                imgcountlevel.fillAmount = 0.0083f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "120\\120") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 13;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 13:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\130";
                imgcountlevel.fillAmount = 0.00769f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "130\\130") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 14;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 14:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\140";
                imgcountlevel.fillAmount = 0.00714f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "140\\140") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 15;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 15:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\150";
                // 0.0066 times 150 gives 0.99, again just below a full bar.
                imgcountlevel.fillAmount = 0.0066f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "150\\150") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 16;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 16:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\160";
                imgcountlevel.fillAmount = 0.00625f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "160\\160") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 17;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 17:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\170";
                imgcountlevel.fillAmount = 0.00588f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "170\\170") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 18;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 18:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\180";
                // 0.0055 times 180 gives 0.99 at the target.
                imgcountlevel.fillAmount = 0.0055f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "180\\180") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 19;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 19:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\190";
                // 0.0052 times 190 gives about 0.988.
                imgcountlevel.fillAmount = 0.0052f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "190\\190") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 20;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 20:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\200";
                imgcountlevel.fillAmount = 0.005f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "200\\200") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 21;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 21:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\210";
                imgcountlevel.fillAmount = 0.0047f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "210\\210") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 22;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 22:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\220";
                // 0.004545 times 220 gives about 0.99999, which is effectively full.
                imgcountlevel.fillAmount = 0.004545f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "220\\220") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 23;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 23:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\230";
                // 0.004347 times 230 gives about 0.9998.
                imgcountlevel.fillAmount = 0.004347f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "230\\230") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 24;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 24:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\240";
                // 0.0042 times 240 gives 1.008, which is clamped to a full bar.
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "240\\240") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 25;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 25:
                // From level 25 on, the target stays at 250, matching the clamp above that uses
                // 250 for levels 25 to 64. 0.0042 times 250 is 1.05, so the bar already reads full
                // from a counter of 239 (0.0042 times 239 is about 1.004), before the level-up
                // fires at 250.
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 26;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 26:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 27;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 27:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 28;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 28:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 29;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 29:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 30;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 30:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 31;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 31:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 32;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 32:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 33;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 33:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 34;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 34:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 35;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 35:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 36;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 36:
                // Same 250 target and fill factor as every case from 25 to 64; only the next level
                // written on level-up differs between these cases.
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 37;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 37:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 38;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 38:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 39;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 39:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 40;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 40:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 41;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 41:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 42;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 42:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 43;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 43:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 44;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 44:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 45;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 45:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 46;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 46:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 47;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 47:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 48;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 48:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 49;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 49:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 50;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 50:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 51;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 51:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 52;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 52:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 53;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 53:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 54;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 54:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 55;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 55:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 56;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 56:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 57;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 57:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 58;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 58:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 59;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 59:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 60;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 60:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 61;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 61:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 62;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 62:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 63;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 63:
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 64;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            case 64:
                // Level 64 is the last case that levels up. It writes 65, which the next case
                // handles without a counter.
                txtRangeLevel.text = ManagerSave.CountImageLevel + @"\250";
                imgcountlevel.fillAmount = 0.0042f * ManagerSave.CountImageLevel;
                if (txtRangeLevel.text == "250\\250") {
                    ManagerSound.manager.Sound_2();
                    ManagerSave.CountImageLevel = 0;
                    ManagerSave.Level = 65;
                    MyAdvertisement.ShowFullNormal();
                }

                break;

            // Final level: the counter is no longer shown, compared or clamped, the text is fixed
            // at 100% and the bar is full. Assigning 65 leaves the value as it already is.
            case 65:
                ManagerSave.Level = 65;
                txtRangeLevel.text = "100%";
                imgcountlevel.fillAmount = 1;
                break;
        }

        // Same cascade as in Awake, repeated every frame so that changes other code makes to Chef1
        // to Chef5 reach isChef within a frame. When Chef1 is not 1, isChef is left untouched.
        if (Chef1 == 1) {
            isChef = 1;
        }

        if (Chef1 == 1 && Chef2 == 1) {
            isChef = 2;
        }

        if (Chef1 == 1 && Chef2 == 1 && Chef3 == 1) {
            isChef = 3;
        }

        if (Chef1 == 1 && Chef2 == 1 && Chef3 == 1 && Chef4 == 1) {
            isChef = 4;
        }

        if (Chef1 == 1 && Chef2 == 1 && Chef3 == 1 && Chef4 == 1 && Chef5 == 1) {
            isChef = 5;
        }

        // The UI object's transform.position is passed as screen pixel coordinates, which holds
        // for a Screen Space Overlay canvas. A z of 0 is the distance in front of the camera, so x
        // and y map to world space with an orthographic camera and the result lies at the camera's
        // depth. Camera.main must find a camera tagged MainCamera, or this line throws.
        posTulanh = Camera.main.ScreenToWorldPoint(new Vector3(Tulanh.transform.position.x,
            Tulanh.transform.position.y, 0));

        // Same conversion for the gem anchor. Doing it every frame keeps the value current after a
        // resolution or camera change.
        PosGem = Camera.main.ScreenToWorldPoint(new Vector3(UIGem.transform.position.x, UIGem.transform.position.y,
            0));

        // Coin anchor, converted the same way as the gem and storage anchors above.
        PosCoin = Camera.main.ScreenToWorldPoint(new Vector3(UICoin.transform.position.x,
            UICoin.transform.position.y, 0));

        // Experience anchor, the last of the four world positions refreshed at the end of each
        // frame.
        PosExp = Camera.main.ScreenToWorldPoint(new Vector3(UIExp.transform.position.x, UIExp.transform.position.y,
            0));
    }

    /// <summary>
    /// Records obj and, from the second call on, hides the first child of the fourth child (index
    /// 3) of obj's parent; the first call only records. obj needs a parent with at least four
    /// children, and that child needs at least one child, or GetChild throws. lst[lst.Count - 1] is
    /// the obj just added, so the lookup always acts on this call's argument.
    /// </summary>
    public void ClickCurrent(GameObject obj) {
        lst.Add(obj);
        if (lst.Count > 1) {
            // Example: on the second call with B, B's parent's child 3 has its child 0
            // deactivated, while A's parent is left untouched.
            lst[lst.Count - 1].transform.parent.GetChild(3).transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Appends obj and its transform together so the two lists stay index-aligned. obj must not be
    /// null, because its transform is read.
    /// </summary>
    public void AddPosTableEat(GameObject obj) {
        lstobj.Add(obj);
        lstran.Add(obj.transform);
    }

    /// <summary>
    /// Appends without a duplicate check, so registering the same object twice gives it two entries
    /// in lsthuman.
    /// </summary>
    public void AddHuman(GameObject g) {
        lsthuman.Add(g);
    }

    /// <summary>
    /// Registers obj in lstalltable; nothing in this class removes entries again.
    /// </summary>
    public void addlistall(GameObject obj) {
        lstalltable.Add(obj);
    }

    /// <summary>
    /// Each addbep method appends only to its own list, so callers choose the list by choosing
    /// which method to call.
    /// </summary>
    public void addbep1(GameObject gm) {
        lstbep1.Add(gm);
    }

    public void addbep2(GameObject gm) {
        lstbep2.Add(gm);
    }

    public void addbep3(GameObject gm) {
        lstbep3.Add(gm);
    }

    public void addbep45(GameObject gm) {
        lstbep45.Add(gm);
    }

    /// <summary>
    /// Set in the Inspector. Other scripts can reach these through the static manager field.
    /// </summary>
    public GameObject[] PhucVu;
    public Transform PosPhucVu;
    public Sprite[] sprDoan;
    public GameObject[] ThucPham;
    /// <summary>
    /// Chef1 to Chef5 act as flags, where only the value 1 counts as set. isChef is rewritten from
    /// them in Awake and in every Update, so a value assigned to isChef directly lasts only until
    /// the next frame whenever Chef1 is 1.
    /// </summary>
    public int Chef1, Chef2, Chef3, Chef4, Chef5, isChef;
}
