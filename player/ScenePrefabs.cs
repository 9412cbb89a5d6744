using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Builds the station, table, customer, waiter, plate and food prefabs in code (blank placeholder art).</summary>
/// <remarks>
/// Contracts: ../shared/scene/stoves.md (stations bep1..bep5, food, copies, plate, chefs) and
/// ../shared/scene/tables.md (tables, customers, waiters, plates, tokens). Child order is the
/// GetChild order the scripts read. Every shared sprite is created once and reused, because the
/// scripts compare sprites by reference.
/// Geometry (local offsets, world units): a station or table stands on one floor slot; its tap /
/// move collider is 0.7 x 0.5 around the root, inside the slot footprint (slots ~1 unit apart).
/// Grill slots of a station are 0.2 x 0.2 boxes 0.25 apart; dragged copies and the plate have a
/// 0.1 x 0.1 world box, so a copy dropped on a grill slot overlaps that slot only.
/// </remarks>
public static partial class Scene {

    // ---------------------------------------------------------------- shared sprites (by reference)
    /// <summary>Grill start / finished sprites: [1],[3],[5] are the bep1..bep3 dishes (menu + finished food).</summary>
    public static Sprite[] PfSprNguyenLieu;
    /// <summary>bep4 A/B, bep5 A/B dish sprites (menu + finished food).</summary>
    public static Sprite[] PfSprNguyenLieuMax5;
    /// <summary>Dish icons 1..7 (waiter's carried dish, order-panel icons).</summary>
    public static Sprite[] PfSprDoan;

    static partial void BuildPrefabs(ManagerObjectAll m) {
        // ---- sprites
        PfSprNguyenLieu = new Sprite[] {
            new Sprite("thit_tuoi"), new Sprite("thit_chin"),
            new Sprite("botmi"), new Sprite("banhmi_chin"),
            new Sprite("phomat_tuoi"), new Sprite("phomat_chin"),
        };
        PfSprNguyenLieuMax5 = new Sprite[] {
            new Sprite("banhgoi_chin"), new Sprite("sandwich_chin"),
            new Sprite("cari_chin"), new Sprite("pizza_chin"),
        };
        Sprite[] max5Raw = {
            new Sprite("banhgoi_tuoi"), new Sprite("sandwich_tuoi"),
            new Sprite("cari_tuoi"), new Sprite("pizza_tuoi"),
        };
        PfSprDoan = new Sprite[7];
        for (int k = 0; k < 7; k++) PfSprDoan[k] = new Sprite("doan" + (k + 1));
        m.sprNguyenLieu = PfSprNguyenLieu;
        m.sprNguyenLieuMax5 = PfSprNguyenLieuMax5;
        m.sprDoan = PfSprDoan;

        // ---- grill food (even indices) and dragged copies (odd indices)
        m.InsNguyenLieu = new GameObject[] {
            PfGrillFood("thittuoi", PfSprNguyenLieu[0], PfSprNguyenLieu[1]),
            PfDragCopy("thit_keo", "thitfinish", PfSprNguyenLieu[1], 0.4f),
            PfGrillFood("botmi", PfSprNguyenLieu[2], PfSprNguyenLieu[3]),
            PfDragCopy("banhmi_keo", "banhmi", PfSprNguyenLieu[3], 0.3f),
            PfGrillFood("phomat", PfSprNguyenLieu[4], PfSprNguyenLieu[5]),
            PfDragCopy("phomat_keo", "phomatfinish", PfSprNguyenLieu[5], 0.3f),
        };
        m.InsNguyenLieuMax5 = new GameObject[] {
            PfGrillFood("PhomatFinishPhu", max5Raw[0], PfSprNguyenLieuMax5[0]),
            PfDragCopy("banhgoi_keo", "banhgoifinish", PfSprNguyenLieuMax5[0], 0.35f),
            PfGrillFood("BanhmifinishPhu", max5Raw[1], PfSprNguyenLieuMax5[1]),
            PfDragCopy("sandwich_keo", "sanwichfinish", PfSprNguyenLieuMax5[1], 0.35f),
            PfGrillFood("bep5_BanhmifinishPhu", max5Raw[2], PfSprNguyenLieuMax5[2]),
            PfDragCopy("cari_keo", "carifinish", PfSprNguyenLieuMax5[2], 0.35f),
            PfGrillFood("bep5_PhomatFinishPhu", max5Raw[3], PfSprNguyenLieuMax5[3]),
            PfDragCopy("pizza_keo", "pizzafinish", PfSprNguyenLieuMax5[3], 0.35f),
        };
        // ---- side items (SpriteRenderer only)
        m.InsNguyenLieuPhu = new GameObject[] { PfSideItem("phu_bep3") };
        m.InsNguyenLieuPhuMax5 = new GameObject[] { PfSideItem("phu_max5_0"), PfSideItem("phu_max5_1"), PfSideItem("phu_max5_2") };
        // ---- plate
        m.dia = PfDragCopy("dia", "dia", new Sprite("dia"), 0.35f);

        // ---- chefs
        m.InsDauBep = new GameObject[5];
        for (int k = 0; k < 5; k++) m.InsDauBep[k] = PfSpineHuman("DauBep" + (k + 1), null, false);

        // ---- stations
        m.Banbep = new GameObject[5];
        for (int k = 0; k < 5; k++) m.Banbep[k] = PfStation(k + 1);

        // ---- customers (order fixed by ManagerSave's name -> index mapping)
        string[,] khach = {
            { "khach 4-cogai", "cogai" }, { "khach 5-cogai", "cogai" },
            { "khach 9-bagia", "bagia" }, { "khach 10-bagia", "bagia" },
            { "khach 8-thanhnien", "thanhnien" }, { "khach 1-thanhnienaodo", "thanhnien" },
            { "khach 6-onggia", "onggia" },
        };
        m.Khachhang = new GameObject[7];
        for (int k = 0; k < 7; k++) m.Khachhang[k] = PfCustomer(khach[k, 0], khach[k, 1]);

        // ---- waiters
        m.PhucVu = new GameObject[] { PfWaiter("Boi Ban Nu"), PfWaiter("Boi Ban Nam") };

        // ---- plates on the table (index = rddoan - 1)
        string[] thucPham = { "ThitNuong", "BanhMyDai", "Phomat", "banhmytron", "BanhGoi", "Cari", "Sanwich" };
        m.ThucPham = new GameObject[7];
        for (int k = 0; k < 7; k++) {
            var p = new GameObject(thucPham[k]);
            p.AddComponent<SpriteRenderer>().sprite = new Sprite("tp_" + thucPham[k]);
            m.ThucPham[k] = PfFinish(p);
        }

        // ---- dragged dishes for the order panel, coin / exp tokens
        var nguyenLieuDoAn = new GameObject[7];
        for (int k = 0; k < 7; k++) {
            var d = new GameObject("doan_keo" + (k + 1));
            d.AddComponent<SpriteRenderer>().sprite = PfSprDoan[k];
            nguyenLieuDoAn[k] = PfFinish(d);
        }
        var insCoin = new GameObject[] { PfToken("CoinToken", "+20"), PfToken("ExpToken", "+2") };

        // ---- tables
        string[] banan = { "bantrangkhan", "bando", "banvangkhan", "bantimkhan", "bandokhan" };
        m.Banan = new GameObject[5];
        for (int k = 0; k < 5; k++) m.Banan[k] = PfTable(banan[k], insCoin, nguyenLieuDoAn);
    }

    // ================================================================== helpers (prefixed Pf: partial class shared with Scene.cs)

    static GameObject PfChild(GameObject parent, string name, float x, float y, bool active = true) {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        if (!active) go.SetActive(false);
        return go;
    }

    static GameObject PfFinish(GameObject root) {
        UnityHost.MakePrefab(root);
        return root;
    }

    static BoxCollider2D PfBox(GameObject go, float w, float h, bool trigger = true) {
        var b = go.AddComponent<BoxCollider2D>();
        b.size = new Vector2(w, h);
        b.offset = Vector2.zero;
        b.isTrigger = trigger;
        return b;
    }

    /// <summary>ColliderChil: its own box (layer 2, so taps still reach the item) tints the item red
    /// over a wall or another item.</summary>
    static void PfColliderChil(GameObject parent, GameObject root, GameObject nenVang, GameObject chuaScript) {
        var chil = PfChild(parent, "ColliderChil", 0f, 0f);
        chil.layer = 2;
        PfBox(chil, 0.7f, 0.5f);
        var cc = chil.AddComponent<ColliderChil>();
        cc.objecParent = root;
        cc.NenVang = nenVang;
        cc.ChuaScript = chuaScript;
    }

    /// <summary>A table's order or help panel (scale 0): [0] the dish image, [1] [2] backgrounds, [3] the count.</summary>
    static GameObject PfPanel(GameObject ui, string name, string sprite, string imgName, string count, out GameObject img) {
        var panel = PfChild(ui, name, 0f, 0.15f);
        panel.transform.localScale = Vector3.zero;
        panel.AddComponent<Image>().sprite = new Sprite(sprite);
        img = PfChild(panel, imgName, 0f, 0f);
        img.AddComponent<Image>().sprite = PfSprDoan[0];
        PfChild(panel, "bg1", 0f, 0f);
        PfChild(panel, "bg2", 0f, 0f);
        PfChild(panel, "txtSoLuong", 0.1f, 0f).AddComponent<Text>().text = count;
        return panel;
    }

    static Rigidbody2D PfBody(GameObject go, bool kinematic) {
        var rb = go.AddComponent<Rigidbody2D>();
        rb.isKinematic = kinematic;
        return rb;
    }

    /// <summary>Grill food: SpriteRenderer (start sprite), ScThitnuong.spriteFinish, child [0] (active) with
    /// label [0][0] (inactive); no collider.</summary>
    static GameObject PfGrillFood(string name, Sprite start, Sprite finish) {
        var go = new GameObject(name);
        var sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = start;
        sr.color = Color.white;
        go.AddComponent<ScThitnuong>().spriteFinish = finish;
        var label = PfChild(go, "Label", 0f, 0.3f);
        var plus = PfChild(label, "Plus1", 0f, 0f, false);
        plus.AddComponent<Text>().text = "+1";
        return PfFinish(go);
    }

    /// <summary>Dragged copy / plate: world root with the dish tag, SpriteRenderer, trigger box of
    /// 0.1 x 0.1 world units at the scale DragMenu gives it, kinematic body.</summary>
    static GameObject PfDragCopy(string name, string tag, Sprite sprite, float dragScale) {
        var go = new GameObject(name);
        go.tag = tag;
        go.AddComponent<SpriteRenderer>().sprite = sprite;
        PfBox(go, 0.1f / dragScale, 0.1f / dragScale);
        PfBody(go, true);
        return PfFinish(go);
    }

    static GameObject PfSideItem(string name) {
        var go = new GameObject(name);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        return PfFinish(go);
    }

    /// <summary>Spine character root: MeshRenderer + Spine.Unity.SkeletonAnimation (also answers the global type).</summary>
    static GameObject PfSpineHuman(string name, string tag, bool keepOpen = true) {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        go.AddComponent<MeshRenderer>();
        var sk = go.AddComponent<Spine.Unity.SkeletonAnimation>();
        sk.AnimationName = "dungim";
        sk.timeScale = 1f;
        return keepOpen ? go : PfFinish(go);
    }

    /// <summary>Customer: child 0 "Timer" inactive, its child 0 a Text with empty text.</summary>
    static GameObject PfCustomer(string name, string tag) {
        var go = PfSpineHuman(name, tag);
        go.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "go";
        var timer = PfChild(go, "Timer", 0f, 0.6f, false);
        var txt = PfChild(timer, "txtTime", 0f, 0f);
        txt.AddComponent<Text>().text = "";
        return PfFinish(go);
    }

    /// <summary>Waiter: child 0 the carried dish (SpriteRenderer, active).</summary>
    static GameObject PfWaiter(string name) {
        var go = PfSpineHuman(name, null);
        var dish = PfChild(go, "DoAn", 0f, 0.4f);
        dish.AddComponent<SpriteRenderer>().sprite = PfSprDoan[0];
        return PfFinish(go);
    }

    /// <summary>Coin / exp token: Rigidbody2D (kicked by velocity), child 0 / child 0 Text.</summary>
    static GameObject PfToken(string name, string text) {
        var go = new GameObject(name);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        PfBody(go, false);
        var c0 = PfChild(go, "Label", 0f, 0f);
        var c00 = PfChild(c0, "Text", 0f, 0f);
        c00.AddComponent<Text>().text = text;
        go.AddComponent<DisableCoin>();
        return PfFinish(go);
    }

    // ------------------------------------------------------------------------------------ stations

    /// <summary>Station bepN (N = 1..5), child order per stoves.md 1.2.</summary>
    static GameObject PfStation(int n) {
        bool three = n <= 3;
        var root = new GameObject("bep" + n);
        root.tag = "bep" + n;
        var rsr = root.AddComponent<SpriteRenderer>();
        rsr.sprite = new Sprite("bep" + n);
        rsr.color = Color.white;
        var ctrl = root.AddComponent<ControllerBanbep>();
        // Keeps the station's own colliders (tap box, grill slots) from triggering each other.
        PfBody(root, true);

        // [0] Click: ClickBanBep + tap / move collider; [0][0] NenVang (inactive)
        var click = PfChild(root, "Click", 0f, 0f);
        click.tag = "colliderbanbep";
        var cbb = click.AddComponent<ClickBanBep>();
        PfBox(click, 0.7f, 0.5f);
        var nenVang = PfChild(click, "NenVang", 0f, 0f, false);
        nenVang.AddComponent<SpriteRenderer>().sprite = new Sprite("nenvang");
        cbb.objeParent = root;
        cbb.NenVang = nenVang;
        PfColliderChil(click, root, nenVang, null);
        cbb.checkdragbanbep = false;
        cbb.CheckMoveHome = false;

        // [1..3] grill slots (bep4/5: [1] only). Layer 2: taps go to Click, not to a slot.
        int nSlots = three ? 3 : 1;
        var slots = new Nuongthitdemo[nSlots];
        for (int s = 0; s < nSlots; s++) {
            float x = three ? (s - 1) * 0.25f : 0f;
            var slot = PfChild(root, three ? "Slot" + (s + 1) : "Slot", x, 0.05f);
            slot.layer = 2;
            slots[s] = slot.AddComponent<Nuongthitdemo>();
            PfBox(slot, 0.2f, 0.2f);
        }

        // [4..] free: PosMove0..2 (inactive, x ascending), VitriHuman, InitDoAn, NguyenLieuConThieu
        GameObject[] posMove = new GameObject[0];
        if (three) {
            posMove = new GameObject[3];
            for (int s = 0; s < 3; s++) posMove[s] = PfChild(root, "PosMove" + s, (s - 1) * 0.25f, 0.3f, false);
        }
        var vitri = PfChild(root, "VitriHuman", 0f, 0.32f);
        var initDoAn = PfChild(root, "InitDoAn", 0f, -0.35f);
        GameObject dummyHuman = null;
        if (!three) dummyHuman = PfChild(root, "PosHumanDummy", 0f, 0.3f, false);
        var warn = PfChild(root, "NguyenLieuConThieu", 0f, 0.6f, false);
        // one tree for bep4 and bep5 (stoves.md 1.6)
        var groupA = PfChild(warn, "groupA", -0.2f, 0f);
        PfIcon(groupA, "iconA0");
        var iconA1 = PfIcon(groupA, "iconA1");
        PfIcon(iconA1, "a10"); PfIcon(iconA1, "a11"); PfIcon(iconA1, "a12");
        PfIcon(groupA, "iconA2");
        var groupB = PfChild(warn, "groupB", 0.2f, 0f);
        PfIcon(groupB, "iconB0");
        PfIcon(groupB, "iconB1");

        for (int s = 0; s < nSlots; s++) {
            slots[s].obj = null;
            slots[s].checkObj = false;
            slots[s].positionhuman = three ? posMove[s] : dummyHuman;
            slots[s].PosInitDoAn = initDoAn.transform;
        }
        ctrl.PosMove = posMove;
        ctrl.PosIns = new Transform[0];
        ctrl.vitrihuman = vitri.transform;
        ctrl.nguyenlieuconthieu = warn;
        ctrl.DemInsDoAn = 0;
        ctrl.DemInsDoAnComplete = 0;
        return PfFinish(root);
    }

    static GameObject PfIcon(GameObject parent, string name) {
        var go = PfChild(parent, name, 0f, 0f);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        return go;
    }

    // -------------------------------------------------------------------------------------- tables

    /// <summary>Table prefab, child order per tables.md 1.3.</summary>
    static GameObject PfTable(string name, GameObject[] insCoin, GameObject[] nguyenLieuDoAn) {
        var root = new GameObject(name);
        root.tag = "Obstacles";
        var rsr = root.AddComponent<SpriteRenderer>();
        rsr.sprite = new Sprite(name);
        rsr.color = Color.white;
        var cba = root.AddComponent<ControllBanAn>();
        // Keeps the table's own colliders from triggering each other.
        PfBody(root, true);

        // [0] Seats: every waypoint the table scripts use, all distinct and under the root
        var seats = PfChild(root, "Seats", 0f, 0f);
        var posHuman = new Transform[] {
            PfChild(seats, "PosHuman0", 0.35f, -0.15f).transform,
            PfChild(seats, "PosHuman1", -0.35f, -0.15f).transform,
            PfChild(seats, "PosHuman2", -0.35f, 0.2f).transform,
            PfChild(seats, "PosHuman3", 0.35f, 0.2f).transform,
        };
        var posDoAn = new Transform[] {
            PfChild(seats, "PosDoAn0", 0.15f, -0.08f).transform,
            PfChild(seats, "PosDoAn1", -0.15f, -0.08f).transform,
            PfChild(seats, "PosDoAn2", -0.15f, 0.12f).transform,
            PfChild(seats, "PosDoAn3", 0.15f, 0.12f).transform,
        };
        var posLeft = new Transform[] {
            PfChild(seats, "PosLeft0", -0.6f, 0.25f).transform,
            PfChild(seats, "PosLeft1", -0.6f, -0.2f).transform,
        };
        var posRight = new Transform[] {
            PfChild(seats, "PosRight0", 0.6f, 0.25f).transform,
            PfChild(seats, "PosRight1", 0.6f, -0.2f).transform,
        };
        var beginPhucVu1 = PfChild(seats, "BeginPosPhucVu1", -0.62f, 0.02f).transform;
        var posPhucVu1 = PfChild(seats, "PosPhucVu1", -0.45f, 0.04f).transform;
        // Drag target for serving: below-left of the root (DragMenuBanAn's serve quadrant).
        PfChild(seats, "DropDish", -0.45f, -0.42f);

        // [1] NenVang (held highlight), [2] Load (hold timer), [3] Decor with [3][0]
        var nenVang = PfChild(root, "NenVang", 0f, 0f, false);
        nenVang.AddComponent<SpriteRenderer>().sprite = new Sprite("nenvang_ban");
        var load = PfChild(root, "Load", 0f, 0.3f, false);
        var anim = load.AddComponent<Animator>();
        anim.stateName = "CircleLoadAnimation";
        anim.stateLength = 1f;
        var decor = PfChild(root, "Decor", 0f, 0f);
        PfChild(decor, "Hint", 0f, 0.4f);

        // [4] Collider: MovingBanAn + trigger box inside the slot footprint, tag colliderbanbep
        var col = PfChild(root, "Collider", 0f, 0f);
        col.tag = "colliderbanbep";
        var mba = col.AddComponent<MovingBanAn>();
        PfBox(col, 0.7f, 0.5f);
        mba.objeParent = root;
        mba.NenVang = nenVang;
        mba.Load = load;
        mba.ALlChidSprender = new GameObject[0];
        mba.CheckMoveHome = false;

        // [5] OrderUI (world space, above the table)
        var ui = PfChild(root, "OrderUI", 0f, 0.55f);
        var btnOke = PfChild(ui, "btnOke", 0f, 0f, false);
        btnOke.AddComponent<Image>().sprite = new Sprite("btnOke");
        var oke = btnOke.AddComponent<Button>();
        var btnHelp = PfChild(ui, "btnHelp", 0f, 0f, false);
        // Shown at (0.1, 0.1, 0), the scale hideHelp tweens btnHelp back to (ControllBanAn.cs:2181).
        btnOke.transform.localScale = btnHelp.transform.localScale = new Vector3(0.1f, 0.1f, 0f);
        btnHelp.AddComponent<Image>().sprite = new Sprite("btnHelp");
        var help = btnHelp.AddComponent<Button>();
        // [5][2] order panel (scale 0) with DragMenuBanAn
        GameObject imgmon1, imgmon1help;
        var showOke = PfPanel(ui, "btnShowoke", "panel_order", "imgmon1", "01", out imgmon1);
        // [5][3] help panel (scale 0)
        var showHelp = PfPanel(ui, "btnshowHelp", "panel_help", "imgmon1help", "01?", out imgmon1help);
        // [5][4] coin button (scale 0)
        var showCoin = PfChild(ui, "btnShowcoin", 0f, 0f);
        showCoin.transform.localScale = Vector3.zero;
        showCoin.AddComponent<Image>().sprite = new Sprite("btnCoin");
        var coin = showCoin.AddComponent<Button>();

        var dmba = showOke.AddComponent<DragMenuBanAn>();
        dmba.ParentTable = root;
        dmba.imgmon1 = imgmon1;
        dmba.imgmon1help = imgmon1help;
        dmba.imgdoan = PfSprDoan;
        dmba.NguyenLieu = nguyenLieuDoAn;

        cba.oke = oke;
        cba.Help = help;
        cba.Coin = coin;
        cba.btnOke = btnOke;
        cba.btnHelp = btnHelp;
        cba.btnShowoke = showOke;
        cba.btnshowHelp = showHelp;
        cba.btnShowcoin = showCoin;
        cba.InsCoin = insCoin;
        cba.PosHuman = posHuman;
        cba.PosDoAn = posDoAn;
        cba.PosLeft = posLeft;
        cba.PosRight = posRight;
        cba.BeginPosPhucVu1 = beginPhucVu1;
        cba.PosPhucVu1 = posPhucVu1;
        cba.LoopMoving = new Transform[0];
        cba.LoopMoving1 = new Transform[0];
        cba.checkcoutmove = false;
        // [6] ColliderChil (its table branch reads MovingBanAn on child 4)
        PfColliderChil(root, root, nenVang, col);
        return PfFinish(root);
    }
}
