using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Builds the restaurant scene in code, as the Unity editor's scene would hold it (blank placeholder art).</summary>
/// <remarks>
/// Layout (world, z = 0): the floor diamond has its top at Nennhabegin N = (6,5,0) and axes
/// U = (0.855,-0.645) (down-right) and V = (-0.86,-0.655) (down-left), 7 x 7 tiles.
/// Slot i (row r = i/5, column c = i%5) stands at N + (1.2 + 1.55 r) U + (1 + 1.25 c) V.
/// Aisle ("lane") L runs between rows at s = 0.45 + 1.55 L; PosMoveTable[5L + c] is the point of
/// lane L level with column c, so slot i's seats 0/3 use PosMoveTable[i] (the lane above its row)
/// and seats 1/2 use PosMoveTable[i + 5] (the lane below), as the routing tables in tables.md §3.3 read.
/// The lanes open onto a corridor at t = 0.3 whose corners are Posbegin3, PosBegin2, PosBegin1,
/// PosBegin (lanes 0..3) and PosBegin4 → PosBegin5 (lane 4). Customers come in from the street above
/// the restaurant (left1/right1 → left[1]/right[1] → poschung → poschung1 → corner → lane).
/// Screen-space UI lives under "Canvas" with positions in pixels of the 1280 x 800 screen.
/// </remarks>
public static partial class Scene {
    /// <summary>The screen-space UI root (positions in pixels).</summary>
    internal static Transform CanvasRoot;
    /// <summary>The world root (the restaurant floor, slots, waypoints, street).</summary>
    internal static Transform World;
    /// <summary>The 18 floor slots (= MangerPosTable.mang.PosTable).</summary>
    internal static Transform[] Slots;
    /// <summary>The scene's ManagerObjectAll.</summary>
    internal static ManagerObjectAll Manager;

    static readonly Vector3 N = new Vector3(6f, 5f, 0f);
    static readonly Vector3 U = new Vector3(0.855f, -0.645f, 0f);
    static readonly Vector3 V = new Vector3(-0.86f, -0.655f, 0f);
    /// <summary>A point of the floor diamond: s along U, t along V from its top.</summary>
    static Vector3 Floor(float s, float t) { return N + s * U + t * V; }

    static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
    /// <summary>One shared placeholder sprite per picture name.</summary>
    static Sprite Spr(string name) {
        Sprite s;
        if (!sprites.TryGetValue(name, out s)) { s = new Sprite(name); sprites[name] = s; }
        return s;
    }

    /// <summary>A new object under parent (world position kept), placed at pos.</summary>
    static GameObject Obj(string name, Transform parent, Vector3 pos, bool active = true) {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        go.transform.position = pos;
        if (!active) go.SetActive(false);
        return go;
    }
    /// <summary>A world object with a SpriteRenderer.</summary>
    static GameObject Sprite2D(string name, Transform parent, Vector3 pos, string sprite, int order = 0, bool active = true) {
        var go = Obj(name, parent, pos, active);
        var sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = Spr(sprite);
        sr.sortingOrder = order;
        return go;
    }
    /// <summary>A screen-space UI object at pixel (x, y).</summary>
    static GameObject UI(string name, Transform parent, float x, float y, bool active = true) {
        return Obj(name, parent, new Vector3(x, y, 0f), active);
    }
    /// <summary>A UI object with an Image.</summary>
    static Image Img(string name, Transform parent, float x, float y, string sprite, bool active = true) {
        var img = UI(name, parent, x, y, active).AddComponent<Image>();
        img.sprite = Spr(sprite);
        return img;
    }
    /// <summary>A UI object with a Text.</summary>
    static Text Txt(string name, Transform parent, float x, float y, string text, bool active = true) {
        var t = UI(name, parent, x, y, active).AddComponent<Text>();
        t.text = text;
        return t;
    }
    /// <summary>A UI button: Image + Button.</summary>
    static Button Btn(string name, Transform parent, float x, float y, string sprite = null, bool active = true) {
        var img = Img(name, parent, x, y, sprite ?? name, active);
        return img.gameObject.AddComponent<Button>();
    }
    /// <summary>A waypoint (a bare Transform).</summary>
    static Transform Pt(string name, Transform parent, Vector3 pos) {
        return Obj(name, parent, pos).transform;
    }

    public static void Build() {
        // ------------------------------------------------------------------ camera
        var camGo = Obj("Main Camera", null, new Vector3(6f, 0.55f, -10f));
        camGo.tag = "MainCamera";
        var cam = camGo.AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 2f;
        cam.aspect = 1280f / 800f;
        var mc = camGo.AddComponent<MovingCamera>();
        // Size 4 (shop view) box: holds (6, 0.55). Size 2 box: every slot (x 1.87..10.14,
        // y -1.70..3.57) and NhaNguyenLieu (10.8, 3.3), plus a margin.
        mc.MinPosX = 4.5f; mc.MaxPosX = 7.5f; mc.MinPosY = -0.5f; mc.MaxPosY = 1.5f;
        mc.MinPos1X = 1.5f; mc.MaxPos1X = 11.0f; mc.MinPos1Y = -2.0f; mc.MaxPos1Y = 3.75f;
        mc.checkDragCamera = true;
        mc.checkZoomCamera = false;

        // ------------------------------------------------------------------ managers
        var managers = Obj("Managers", null, Vector3.zero);
        var cb = managers.AddComponent<ControllButton>();
        var m = managers.AddComponent<ManagerObjectAll>();
        Manager = m;
        managers.AddComponent<ManagerSave>();
        var hd = managers.AddComponent<HuongDanGame>();
        var pm = managers.AddComponent<ManagerPosMap>();
        var snd = managers.AddComponent<ManagerSound>();
        var mpt = managers.AddComponent<MangerPosTable>();
        cb.width = 1280f; cb.height = 800f;

        // Sound: one AudioSource and 7 clips, clip k is the one Sound_k plays.
        snd.audioSource = managers.AddComponent<AudioSource>();
        snd.clips = new AudioClip[7];
        for (int k = 0; k < 7; k++) snd.clips[k] = new AudioClip("Sound_" + k);

        // ------------------------------------------------------------------ world
        var world = Obj("World", null, Vector3.zero).transform;
        World = world;

        // Floor slots, routing waypoints (tables.md §3.1-3.3).
        var slotsRoot = Obj("PosTables", world, Vector3.zero).transform;
        Slots = new Transform[18];
        for (int i = 0; i < 18; i++) {
            int r = i / 5, c = i % 5;
            var slot = Obj("PosTable" + i, slotsRoot, Floor(1.2f + 1.55f * r, 1f + 1.25f * c));
            slot.tag = "pos";
            slot.layer = 2; // Ignore Raycast: taps and raycasts go to what stands on the slot
            var bc = slot.AddComponent<BoxCollider2D>();
            bc.size = new Vector2(0.4f, 0.3f);
            bc.isTrigger = true;
            slot.AddComponent<CheckPosTableNull>();
            Slots[i] = slot.transform;
        }
        mpt.PosTable = Slots;

        var routeRoot = Obj("PosMoveTables", world, Vector3.zero).transform;
        mpt.PosMoveTable = new Transform[23];
        for (int k = 0; k < 23; k++) {
            int lane = k / 5, c = k % 5;
            mpt.PosMoveTable[k] = Pt("PosMoveTable" + k, routeRoot, Floor(0.45f + 1.55f * lane, 1f + 1.25f * c));
        }
        const float corridor = 0.3f;
        mpt.Posbegin3 = Pt("Posbegin3", routeRoot, Floor(0.45f, corridor));
        mpt.PosBegin2 = Pt("PosBegin2", routeRoot, Floor(2.0f, corridor));
        mpt.PosBegin1 = Pt("PosBegin1", routeRoot, Floor(3.55f, corridor));
        mpt.PosBegin = Pt("PosBegin", routeRoot, Floor(5.1f, corridor));
        mpt.PosBegin4 = Pt("PosBegin4", routeRoot, Floor(5.9f, corridor - 0.15f));
        mpt.PosBegin5 = Pt("PosBegin5", routeRoot, Floor(6.65f, corridor));

        // Customer and waiter points (ManagerObjectAll).
        var walkRoot = Obj("Entrance", world, Vector3.zero).transform;
        m.poschung = Pt("poschung", walkRoot, Floor(-0.5f, corridor));
        m.poschung1 = Pt("poschung1", walkRoot, Floor(0f, corridor));
        m.PosPhucVu = Pt("PosPhucVu", walkRoot, Floor(0.15f, 0.9f));
        m.left = new[] {
            Pt("left0", walkRoot, new Vector3(1.0f, 5.8f, 0f)),   // exit end
            Pt("left1", walkRoot, new Vector3(4.0f, 5.6f, 0f)),   // left entrance
            Pt("left2", walkRoot, new Vector3(4.6f, 5.45f, 0f)),  // companion's first target
        };
        m.left1 = new[] {
            Pt("left1_0", walkRoot, new Vector3(1.5f, 5.9f, 0f)),
            Pt("left1_1", walkRoot, new Vector3(2.0f, 6.0f, 0f)),
        };
        m.right = new[] {
            Pt("right0", walkRoot, new Vector3(11.5f, 5.8f, 0f)),
            Pt("right1", walkRoot, new Vector3(8.0f, 5.6f, 0f)),  // right entrance
        };
        m.right1 = new[] {
            Pt("right1_0", walkRoot, new Vector3(10.5f, 5.9f, 0f)),
            Pt("right1_1", walkRoot, new Vector3(11.0f, 6.0f, 0f)),
            Pt("right1_2", walkRoot, new Vector3(10.0f, 5.9f, 0f)),
            Pt("right1_3", walkRoot, new Vector3(10.5f, 6.0f, 0f)),
        };

        // The ingredient house: tappable building (PolygonCollider2D treated as its box).
        var nha = Sprite2D("NhaNguyenLieu", world, new Vector3(10.8f, 3.3f, 0f), "NhaNguyenLieu", 5);
        var poly = nha.AddComponent<PolygonCollider2D>();
        poly.size = new Vector2(1.6f, 1.4f);
        nha.AddComponent<ClickNhaNguyenLieu>();
        cb.NhaNguyenLieu = nha;
        cb.MouseHelp = Sprite2D("MouseHelp", world, new Vector3(11.2f, 2.9f, 0f), "MouseHelp", 50, false);

        // Wall and floor anchors plus their prefabs (ManagerPosMap).
        var mapRoot = Obj("Map", world, Vector3.zero).transform;
        pm.TuongTrangY = Obj("TuongTrangY", mapRoot, new Vector3(-0.3f, 0.45f, 0f));
        pm.TuongDoX = Obj("TuongDoX", mapRoot, new Vector3(-0.4f, 0.2f, 0f));
        pm.Nennhabegin = Obj("Nennhabegin", mapRoot, N);
        pm.insTuongTrangY = WallPrefab("TuongTrangY");
        pm.insTuongTrangY_CS = WallPrefab("TuongTrangY_CS");
        pm.insTuongTrangX = WallPrefab("TuongTrangX");
        pm.insTuongTrangX_CS = WallPrefab("TuongTrangX_CS");
        pm.insTuongDoX = WallPrefab("TuongDoX");
        pm.insTuongDoX_CS = WallPrefab("TuongDoX_CS");
        pm.insTuongDoY = WallPrefab("TuongDoY");
        pm.insTuongDoY_CS = WallPrefab("TuongDoY_CS");
        var tile = Sprite2D("nennha", null, Vector3.zero, "nennha", -10);
        UnityHost.MakePrefab(tile);
        pm.insnennha = tile;

        // Street walkers (NotDestroy matches these exact names) and their waypoints.
        var street = Obj("Street", world, Vector3.zero).transform;
        var posleft = new[] {
            Pt("posleft0", street, new Vector3(-0.5f, -1.5f, 0f)),
            Pt("posleft1", street, new Vector3(-0.2f, -1.8f, 0f)),
            Pt("posleft2", street, new Vector3(0.1f, -2.1f, 0f)),
            Pt("posleft3", street, new Vector3(3.0f, -3.8f, 0f)),
            Pt("posleft4", street, new Vector3(3.3f, -4.1f, 0f)),
            Pt("posleft5", street, new Vector3(3.6f, -4.4f, 0f)),
        };
        var posright = new[] {
            Pt("posright0", street, new Vector3(13.0f, -1.0f, 0f)),
            Pt("posright1", street, new Vector3(11.5f, -2.5f, 0f)),
            Pt("posright2", street, new Vector3(10.0f, -4.0f, 0f)),
        };
        var posup = new[] {
            Pt("posup0", street, new Vector3(1.0f, 4.5f, 0f)),
            Pt("posup1", street, new Vector3(1.5f, 4.8f, 0f)),
            Pt("posup2", street, new Vector3(3.0f, 5.3f, 0f)),
            Pt("posup3", street, new Vector3(4.5f, 6.3f, 0f)),
        };
        Walker("khach 10-bagia", street, posleft[3].position, posleft, posright, posup);
        Walker("khach 6-onggia", street, posleft[4].position, posleft, posright, posup);
        Walker("khach 5-cogai", street, posleft[5].position, posleft, posright, posup);
        Walker("khach 8-thanhnien", street, posup[1].position, posleft, posright, posup);
        Walker("khach 9-bagia", street, posup[0].position, posleft, posright, posup);
        Walker("khach 1-thanhnienaodo", street, posright[0].position, posleft, posright, posup);
        Walker("khach 4-cogai", street, new Vector3(12.3f, -1.7f, 0f), posleft, posright, posup);

        // Cars: the Audi loops posbegin → posfinish, the Lexus drives posbeginend → posend and parks.
        var road = Obj("Road", world, Vector3.zero).transform;
        var audiBegin = Pt("AudiBegin", road, new Vector3(4.0f, -7.82f, 0f));
        var audiFinish = Pt("AudiFinish", road, new Vector3(15.0f, 0.47f, 0f));
        var lexusBeginEnd = Pt("LexusBeginEnd", road, new Vector3(15.5f, -0.3f, 0f));
        var lexusEnd = Pt("LexusEnd", road, new Vector3(9.5f, -4.8f, 0f));
        foreach (var car in new[] { "Audi", "Lexus" }) {
            var go = Sprite2D(car, road, car == "Audi" ? audiBegin.position : lexusBeginEnd.position, car, 60);
            var mv = go.AddComponent<MovingCar>();
            mv.posbegin = audiBegin; mv.posfinish = audiFinish;
            mv.posend = lexusEnd; mv.posbeginend = lexusBeginEnd;
        }

        // ------------------------------------------------------------------ screen UI
        var canvasGo = Obj("Canvas", null, Vector3.zero);
        canvasGo.AddComponent<Canvas>();
        var ui = canvasGo.transform;
        CanvasRoot = ui;

        // BG
        var bg = UI("BG", ui, 640, 400);
        bg.AddComponent<Image>().sprite = Spr("BG");
        cb.BG = bg;

        // Menu
        var menu = UI("Menu", ui, 640, 400).transform;
        cb.Menu = menu.gameObject;
        var rays = Img("EffectMenu", menu, 640, 600, "EffectMenu");
        rays.gameObject.AddComponent<EffectMenu>();
        Img("Logo", menu, 640, 600, "Logo");
        cb.BeginSpriteButton = new[] { Spr("btnPlay"), Spr("btnSetting"), Spr("btnExit") };
        cb.LastSpriteButton = new[] { Spr("btnPlay_last"), Spr("btnSetting_last"), Spr("btnExit_last") };
        cb.btnPlay = Btn("btnPlay", menu, 640, 420, "btnPlay");
        cb.btnSetting = Btn("btnSetting", menu, 640, 320, "btnSetting");
        cb.btnExit = Btn("btnExit", menu, 640, 220, "btnExit");
        cb.sprBG = new[] { Spr("BG") };

        // GamePlay (HUD, shop button, in-game settings, sell popup, stove menu, tutorial)
        var gp = UI("GamePlay", ui, 640, 400, false).transform;
        cb.GamePlay = gp.gameObject;

        var uiExp = Img("UIExp", gp, 180, 760, "UIExp");
        m.UIExp = uiExp.gameObject;
        m.txtLevel = Txt("txtLevel", gp, 130, 760, "1");
        m.imgcountlevel = Img("imgcountlevel", gp, 280, 760, "imgcountlevel");
        m.imgcountlevel.fillAmount = 0f;
        m.txtRangeLevel = Txt("txtRangeLevel", gp, 280, 760, "0\\10");

        var uiCoin = Img("UICoin", gp, 1000, 760, "UICoin");
        m.UICoin = uiCoin.gameObject;
        m.txtCoin = Txt("txtCoin", gp, 1070, 760, "0");
        var uiGem = Img("UIGem", gp, 1180, 760, "UIGem");
        m.UIGem = uiGem.gameObject;
        m.txtGem = Txt("txtGem", gp, 1235, 760, "0");

        var tulanh = Img("Tulanh", gp, 80, 80, "Tulanh");
        m.Tulanh = tulanh.gameObject;
        m.imgtulanh = Img("imgtulanh", gp, 170, 80, "imgtulanh");
        m.imgtulanh.fillAmount = 0f;
        m.txtTulanh = Txt("txtTulanh", gp, 170, 80, "0\\50");
        m.PanelTulanh = Img("PanelTulanh", gp, 200, 180, "PanelTulanh", false).gameObject;

        var nut = UI("NutbtnShop", gp, 1200, 80).transform;
        cb.NutbtnShop = nut.gameObject;
        cb.btnShop = Btn("btnShop", nut, 1200, 80);
        cb.btnSettinginGame = Btn("btnSettinginGame", gp, 1230, 690);

        var sell = UI("Sell", gp, 640, 140, false).transform;
        cb.Sell = sell.gameObject;
        cb.btnSell = Btn("btnSell", sell, 640, 140);

        // Stove menu: MenuThitNuong { ListMenuBoxMax3 {Button_thit, Button_dia, Move},
        //                             ListMenuBoxMax5 {Button_0, Button_1, Button_dia, MoveMax5} }
        var mtn = UI("MenuThitNuong", gp, 640, 100, false).transform;
        m.MenuThitNuong = mtn.gameObject;
        var box3 = UI("ListMenuBoxMax3", mtn, 640, 100, false).transform;
        m.ListMenuBoxMax3 = box3.gameObject;
        m.btnMenuItem0 = Btn("Button_thit", box3, 540, 100, "Button_thit");
        m.btnMenuItem0.gameObject.AddComponent<DragMenu>();
        Img("Button_dia", box3, 640, 100, "Button_dia").gameObject.AddComponent<DragMenu>();
        m.Move = Btn("Move", box3, 740, 100);
        var box5 = UI("ListMenuBoxMax5", mtn, 640, 100, false).transform;
        m.ListMenuBoxMax5 = box5.gameObject;
        m.btnMenuItemMax50 = Btn("Button_0", box5, 490, 100, "Button_0");
        m.btnMenuItemMax50.gameObject.AddComponent<DragMenu>();
        m.btnMenuItemMax51 = Btn("Button_1", box5, 590, 100, "Button_1");
        m.btnMenuItemMax51.gameObject.AddComponent<DragMenu>();
        Img("Button_dia", box5, 690, 100, "Button_dia").gameObject.AddComponent<DragMenu>();
        m.MoveMax5 = Btn("MoveMax5", box5, 790, 100, "Move");

        // Shop: tabs Chef (stations) and Table, five cards each: Button+Image, price label, lock.
        var shop = UI("Shop", ui, 640, 400, false).transform;
        cb.Shop = shop.gameObject;
        Img("ShopBG", shop, 640, 400, "ShopBG");
        cb.btnExitShop = Btn("btnExitShop", shop, 1220, 740);
        cb.btnChef = Btn("btnChef", shop, 200, 680);
        cb.btnTable = Btn("btnTable", shop, 400, 680);
        var chef = UI("Chef", shop, 640, 400).transform;
        var table = UI("Table", shop, 640, 400, false).transform;
        cb.Chef = chef.gameObject;
        cb.Table = table.gameObject;
        cb.btnPiceChef = new Button[5];
        cb.btnPiceTable = new Button[5];
        var txt = new Text[5][];
        var locks = new GameObject[5][];
        for (int n = 1; n <= 5; n++) {
            float x = 200 + 220 * (n - 1);
            string price = (50 * n + 50).ToString();
            txt[n - 1] = new Text[2];
            locks[n - 1] = new GameObject[2];
            for (int side = 0; side < 2; side++) {
                string kind = side == 0 ? "Chef" : "Table";
                var page = side == 0 ? chef : table;
                var b = Btn("btnPice" + kind + n, page, x, 400, (side == 0 ? "bep" : "ban") + n + "_card");
                if (side == 0) cb.btnPiceChef[n - 1] = b; else cb.btnPiceTable[n - 1] = b;
                txt[n - 1][side] = Txt("txtPrice" + kind + n, b.transform, x, 330, price);
                if (n >= 2) locks[n - 1][side] = Img("Lock" + kind + n, b.transform, x, 400, "Lock").gameObject;
            }
        }
        cb.txtbtn1 = txt[0]; cb.txtbtn2 = txt[1]; cb.txtbtn3 = txt[2]; cb.txtbtn4 = txt[3]; cb.txtbtn5 = txt[4];
        cb.Lockbtn2 = locks[1]; cb.Lockbtn3 = locks[2]; cb.Lockbtn4 = locks[3]; cb.Lockbtn5 = locks[4];

        // Ingredient store
        var pnl = UI("PanelNguyenLieu", ui, 640, 400, false).transform;
        cb.PanelNguyenLieu = pnl.gameObject;
        Img("NguyenLieuBG", pnl, 640, 400, "NguyenLieuBG");
        cb.btnExitNguyenLieu = Btn("btnExitNguyenLieu", pnl, 1000, 650);
        var nlBtn = new Button[4];
        var nlTxt = new Text[4];
        var nlNot = new GameObject[4];
        string[] nlPrice = { "7", "15", "17", "20" };
        for (int k = 0; k < 4; k++) {
            float x = 310 + 220 * k;
            nlBtn[k] = Btn("btnNguyenLieu" + (k + 1), pnl, x, 400);
            Txt("txtPriceNguyenLieu" + (k + 1), nlBtn[k].transform, x, 330, nlPrice[k]);
            nlTxt[k] = Txt("txt_Nl" + (k + 1), nlBtn[k].transform, x, 470, "0");
            nlNot[k] = Txt("txt_not" + (k + 1), nlBtn[k].transform, x, 290, "Not Gold", false).gameObject;
        }
        cb.btnNguyenLieu1 = nlBtn[0]; cb.btnNguyenLieu2 = nlBtn[1]; cb.btnNguyenLieu3 = nlBtn[2]; cb.btnNguyenLieu4 = nlBtn[3];
        cb.txt_Nl1 = nlTxt[0]; cb.txt_Nl2 = nlTxt[1]; cb.txt_Nl3 = nlTxt[2]; cb.txt_Nl4 = nlTxt[3];
        cb.txt_not1 = nlNot[0]; cb.txt_not2 = nlNot[1]; cb.txt_not3 = nlNot[2]; cb.txt_not4 = nlNot[3];

        // Settings and exit dialogs (siblings of Menu and GamePlay, never inside them)
        var setting = UI("Setting", ui, 640, 400, false).transform;
        cb.Setting = setting.gameObject;
        Img("SettingBG", setting, 640, 400, "SettingBG");
        cb.btnOke = Btn("btnOke", setting, 640, 250);
        var exit = UI("Exit", ui, 640, 400, false).transform;
        cb.Exit = exit.gameObject;
        Img("ExitBG", exit, 640, 400, "ExitBG");
        Txt("txtExit", exit, 640, 460, "Exit game?");
        cb.btnYes = Btn("btnYes", exit, 540, 300);
        cb.btnNo = Btn("btnNo", exit, 740, 300);

        // ------------------------------------------------------------------ tutorial
        var tut = UI("HuongDan", gp, 640, 400).transform;
        hd.ArrowbtnShop = Img("ArrowbtnShop", tut, 1200, 170, "Arrow", false).gameObject;
        hd.ArrowbtnBep1 = Img("ArrowbtnBep1", tut, 200, 500, "Arrow", false).gameObject;
        hd.ArrowbtnTable1 = Img("ArrowbtnTable1", tut, 200, 500, "Arrow", false).gameObject;
        hd.ArrowbtnClickTable = Img("ArrowbtnClickTable", tut, 400, 760, "Arrow", false).gameObject;
        hd.ArrowBtnThitTuoi = Img("ArrowBtnThitTuoi", tut, 310, 500, "Arrow", false).gameObject;
        hd.ArrowBtnExitNL = Img("ArrowBtnExitNL", tut, 1000, 740, "Arrow", false).gameObject;
        hd.PanelHuongDanNuongThit = TutPanel("PanelHuongDanNuongThit", tut, "Drag the meat onto the grill");
        hd.PanelHDFinishNuongThit = TutPanel("PanelHDFinishNuongThit", tut, "Drag the plate onto the cooked food");
        hd.PanelHDGoiMon = TutPanel("PanelHDGoiMon", tut, "Drag the dish to the customer");
        var tutWorld = Obj("HuongDanWorld", world, Vector3.zero).transform;
        hd.ArrowNhaNguyenLieu = Sprite2D("ArrowNhaNguyenLieu", tutWorld, nha.transform.position + new Vector3(0f, 1.0f, 0f), "Arrow", 200, false);
        hd.ArrowClickChefs = Sprite2D("ArrowClickChefs", tutWorld, Slots[17].position + new Vector3(0f, 0.9f, 0f), "Arrow", 200, false);
        hd.ArrowClickTableEat = Sprite2D("ArrowClickTableEat", tutWorld, Slots[16].position + new Vector3(0f, 0.9f, 0f), "Arrow", 200, false);
        hd.ListArrow = new[] {
            hd.ArrowbtnShop, hd.ArrowbtnBep1, hd.ArrowbtnTable1, hd.ArrowbtnClickTable,
            hd.ArrowNhaNguyenLieu, hd.ArrowBtnThitTuoi, hd.ArrowBtnExitNL, hd.ArrowClickChefs, hd.ArrowClickTableEat,
            hd.PanelHuongDanNuongThit, hd.PanelHDFinishNuongThit, hd.PanelHDGoiMon,
        };
        hd.Shop = cb.btnShop;
        hd.PiceChefs1 = cb.btnPiceChef[0];
        hd.PiceTable1 = cb.btnPiceTable[0];
        hd.ClickTable = cb.btnTable;
        hd.PiceNLThitTuoi = cb.btnNguyenLieu1;
        hd.ExitNL = cb.btnExitNguyenLieu;

        // ------------------------------------------------------------------ popup prefabs
        // World objects: root → child 0 → child 0 with the Text label. DisableCoin removes them 2 s
        // after they start (managers.md §1.10).
        cb.Coin = PopupPrefab("Coin", "-100");
        cb.Exp = PopupPrefab("Exp", "+2");
        cb.Gem = PopupPrefab("Gem", "+1");

        // ------------------------------------------------------------------ prefabs of the other helper
        BuildPrefabs(m);
    }

    /// <summary>A tutorial hint panel (inactive) with its text.</summary>
    static GameObject TutPanel(string name, Transform parent, string text) {
        var p = Img(name, parent, 640, 520, "PanelHuongDan", false).transform;
        Txt(name + "Text", p, 640, 520, text);
        return p.gameObject;
    }

    /// <summary>A wall piece prefab: SpriteRenderer (ManagerPosMap sets its order) and a small
    /// trigger tagged "collidertuongnha" so stations and tables dragged onto it turn red.</summary>
    static GameObject WallPrefab(string name) {
        var go = Sprite2D(name, null, Vector3.zero, name);
        go.tag = "collidertuongnha";
        go.layer = 2;
        var bc = go.AddComponent<BoxCollider2D>();
        bc.size = new Vector2(0.5f, 0.5f);
        bc.isTrigger = true;
        UnityHost.MakePrefab(go);
        return go;
    }

    /// <summary>A reward popup prefab (Coin/Exp/Gem): world root with a SpriteRenderer and
    /// DisableCoin, child 0 holder, child 0/0 the Text label.</summary>
    static GameObject PopupPrefab(string name, string label) {
        var root = Sprite2D(name, null, Vector3.zero, "Popup" + name, 300);
        root.AddComponent<DisableCoin>();
        var holder = Obj(name + "Label", root.transform, Vector3.zero);
        var t = Obj("Text", holder.transform, Vector3.zero).AddComponent<Text>();
        t.text = label;
        UnityHost.MakePrefab(root);
        return root;
    }

    /// <summary>A street walker placed in the scene (not a clone): NotDestroy picks its path by name.</summary>
    static void Walker(string name, Transform parent, Vector3 pos, Transform[] posleft, Transform[] posright, Transform[] posup) {
        var go = Obj(name, parent, pos);
        go.AddComponent<MeshRenderer>().sortingOrder = 70;
        var sk = go.AddComponent<Spine.Unity.SkeletonAnimation>();
        sk.AnimationName = "run";
        sk.timeScale = 1f;
        var nd = go.AddComponent<NotDestroy>();
        nd.posleft = posleft;
        nd.posright = posright;
        nd.posup = posup;
    }

    static partial void BuildPrefabs(ManagerObjectAll m);
}
