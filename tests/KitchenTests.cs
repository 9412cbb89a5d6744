/*
 * Kitchen scenarios run as text scripts through PlayerRun. Game turns station names and stock
 * pairs into a saved game, Run plays the commands (click, tap, drag, wait, show, stock, sounds),
 * and the assertions read the output. Most checks index run.Lines directly, and each index counts
 * one output line per command in script order, so adding or removing any command, even a wait,
 * shifts every later index. The timings come from the waits: a dish needs 5 s on the grill, a
 * plated dish has landed 2.1 s after the plate drag, and a station menu is given 0.6 s after its
 * tap.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>Kitchen stations (issue 8) and plated food reaching the fridge (issue 5), through the player.
/// Stations come from a saved game (Key{slot} = "bepN(Clone)" + slot, restored 1 s after start):
/// slot 3 at (2.94, 1.11) and slot 8 at (4.27, 0.12). After a tap the camera pans for 0.5 s, so the
/// scripts wait 0.6 s before dragging onto the station.</summary>
public class KitchenTests {
    /// <summary>
    /// slot3 and slot8 name the station for the two slots, and null leaves that slot empty in the
    /// save. The stock pairs are written last, so they can add any pref key, such as Coin, and
    /// override the two defaults.
    /// </summary>
    static PlayerRun Game(string slot3, string slot8, params (string, int)[] stock) {
        var prefs = new Dictionary<string, object> { ["SaveHD"] = 1, ["Level"] = 5 };
        if (slot3 != null) prefs["Key3"] = slot3 + "(Clone)3";
        if (slot8 != null) prefs["Key8"] = slot8 + "(Clone)8";
        foreach (var (key, value) in stock) prefs[key] = value;
        return new PlayerRun(prefs);
    }

    /// <summary>
    /// Uses Assert.True with a built message, rather than Assert.Equal, so a failure reports the
    /// key, both values and the whole stock line.
    /// </summary>
    static void Stocks(PlayerRun run, params (string, int)[] expected) {
        foreach (var (key, value) in expected) Assert.True(run.Stock(key) == value, key + "=" + run.Stock(key) + ", expected " + value + "\n" + run.Line("Coin="));
    }

    [Fact]
    public void TapOpensTheStationMenuAfterAMomentAndASecondTapClosesIt() {
        var run = Game("bep1", "bep5").Run(
            "click btnPlay", "wait 1.5",
            "tap bep1(Clone)/Click", "show MenuThitNuong",
            "wait 0.6", "show MenuThitNuong", "show ListMenuBoxMax3", "show ListMenuBoxMax5", "show Button_thit", "show Main Camera",
            "tap bep1(Clone)/Click", "show MenuThitNuong",
            "wait 0.3", "tap bep5(Clone)/Click", "wait 0.6",
            "show ListMenuBoxMax3", "show ListMenuBoxMax5", "show Button_0", "show Button_1", "show Main Camera");
        string[] l = run.Lines;
        // menu is 3, the first MenuThitNuong show after click, wait and tap. Offsets count
        // commands from there: +2 is the show after the 0.6 s wait, and +8 is the show after the
        // second tap.
        int menu = System.Array.FindIndex(l, s => s.StartsWith("MenuThitNuong"));
        Assert.Contains("active=False", l[menu]);          // not yet: it opens 0.2 s after the tap
        Assert.Contains("active=True", l[menu + 2]);
        Assert.Contains("active=True", l[menu + 3]);        // Max3 box for bep1
        Assert.Contains("active=False", l[menu + 4]);
        Assert.Contains("sprite=thit_chin", l[menu + 5]);
        // The camera takes the station's x and y, slot 3's (2.94, 1.11), and keeps z at -10.
        Assert.Contains("pos=(2.94, 1.11, -10.00)", l[menu + 6]);
        Assert.Contains("active=False", l[menu + 8]);       // second tap closed it
        Assert.Contains("active=False", run.Line("ListMenuBoxMax3"));
        Assert.Contains("active=True", run.Line("ListMenuBoxMax5"));
        Assert.Contains("sprite=cari_chin", run.Line("Button_0"));
        Assert.Contains("sprite=pizza_chin", run.Line("Button_1"));
        Assert.Contains("pos=(4.27, 0.12, -10.00)", run.Line("Main Camera"));
        run.NoExceptions();
    }

    [Fact]
    public void MeatGrillsForFiveSecondsAndPlatedLandsInTheFridge() {
        var run = Game("bep1", null, ("NguyenLieu1", 3)).Run(
            "click btnPlay", "wait 1.5", "tap bep1(Clone)/Click", "wait 0.6", "sounds",
            "drag Button_thit bep1(Clone)/Slot1", "sounds", "stock",
            "show bep1(Clone)/Slot1", "show bep1(Clone)/PosMove0", "show bep1(Clone)/DauBep1(Clone)",
            "drag Button_dia bep1(Clone)/Slot1",                     // still raw: stays on the grill
            "wait 0.5", "show bep1(Clone)/Slot1/thittuoi(Clone)", "show PanelTulanh",
            "wait 4.5", "show bep1(Clone)/Slot1/thittuoi(Clone)",
            "drag Button_dia bep1(Clone)/Slot1", "show PanelTulanh", "stock",
            "wait 2.1", "stock", "show txtTulanh", "show bep1(Clone)/Slot1",
            "wait 2.5", "show PanelTulanh", "drag Button_thit bep1(Clone)/Slot1", "show bep1(Clone)/Slot1");
        string[] l = run.Lines;
        // Index i is command i: l[6] is the sounds after the drag onto Slot1, l[7] the stock after
        // it, and l[13] the Slot1 food 0.5 s after the too-early plate drag.
        Assert.Contains("sounds: Sound_0", l[6]);
        Assert.Contains("NguyenLieu1=2 ", l[7]);                          // 3 -> 2
        Assert.Contains("children=[thittuoi(Clone)]", l[8]);
        Assert.Contains("active=True", l[9]);                              // chef sent to PosMove0
        Assert.Contains("pos=(2.69, 1.41, 0.00)", l[9]);
        Assert.Contains("pos=(2.69, 1.41, 0.00)", l[10]);
        Assert.Contains("sprite=thit_tuoi", l[13]);                        // unfinished, still there
        Assert.Contains("active=False", l[14]);
        // 5.0 s after the raw meat went on (0.5 + 4.5), the same object shows thit_chin.
        Assert.Contains("sprite=thit_chin", l[16]);                        // finished after 5 s
        Assert.Contains("active=True", l[18]);                             // fridge panel while it flies
        Assert.Contains("TuDoAn=0 MonAn1=0", l[19]);                       // not yet landed
        // 2.1 s after the plate drag, the food has landed: TuDoAn and MonAn1 have each risen from
        // 0 to 1.
        Assert.Contains("TuDoAn=1 MonAn1=1 MonAn2=0", l[21]);              // landed: fridge and dish +1
        // The escaped backslash in the C# string stands for one backslash between the count and
        // 50.
        Assert.Contains("text=\"1\\50\"", l[22]);
        Assert.Contains("children=[]", l[23]);
        // l[25] is read 4.6 s after the plating (2.1 + 2.5).
        Assert.Contains("active=False", l[25]);                            // panel off after 4.5 s
        Assert.Contains("children=[thittuoi(Clone)]", l[27]);             // the slot takes food again
        run.NoExceptions();
    }

    [Fact]
    public void WithoutStockNothingGrillsAndTheWarningShowsForTwoSeconds() {
        var run = Game("bep1", null).Run(
            "click btnPlay", "wait 1.5", "tap bep1(Clone)/Click", "wait 0.6",
            "drag Button_thit bep1(Clone)/Slot1", "show bep1(Clone)/Slot1", "show NguyenLieuConThieu", "stock",
            "wait 2", "show NguyenLieuConThieu");
        string[] l = run.Lines;
        // With no NguyenLieu1 in the save, the drop leaves Slot1 empty and the stock stays at 0.
        Assert.Contains("children=[]", l[5]);
        Assert.Contains("active=True", l[6]);
        Assert.Equal(0, run.Stock("NguyenLieu1"));
        // l[9] follows the 2 s wait, by which time the warning is hidden again.
        Assert.Contains("active=False", l[9]);
        run.NoExceptions();
    }

    [Fact]
    public void BreadAndCheeseGrillWithTheCheeseSideItemAndPlateIntoTheirDishes() {
        var run = Game("bep2", "bep3", ("NguyenLieu2", 1), ("NguyenLieu3", 2)).Run(
            "click btnPlay", "wait 1.5",
            "tap bep2(Clone)/Click", "wait 0.6", "show Button_thit", "drag Button_thit bep2(Clone)/Slot1",
            "tap bep2(Clone)/Click", "wait 0.3", "tap bep3(Clone)/Click", "wait 0.6", "show Button_thit",
            "drag Button_thit bep3(Clone)/Slot1", "drag Button_thit bep3(Clone)/Slot2",
            "wait 0.5", "show bep2(Clone)/Slot1", "show bep3(Clone)/Slot1", "stock",
            "wait 5", "drag Button_dia bep2(Clone)/Slot1", "drag Button_dia bep3(Clone)/Slot1",
            "wait 2.1", "stock", "show bep3(Clone)/Slot2", "wait 1");
        string[] l = run.Lines;
        // The menus share Button_thit: the same object shows banhmi for bep2 here and phomat for
        // bep3 at l[10].
        Assert.Contains("sprite=banhmi_chin", l[4]);
        Assert.Contains("sprite=phomat_chin", l[10]);
        Assert.Contains("children=[botmi(Clone)]", l[14]);
        // Only bep3's food brings the phu_bep3 side item onto its slot.
        Assert.Contains("children=[phomat(Clone), phu_bep3(Clone)]", l[15]);
        // One bread and two cheeses took NguyenLieu2 from 1 and NguyenLieu3 from 2 down to 0.
        Assert.Contains("NguyenLieu2=0 NguyenLieu3=0", l[16]);
        // Only the two Slot1 dishes were plated, so TuDoAn is 2: one bread counted in MonAn2 and
        // one cheese in MonAn3.
        Stocks(run, ("TuDoAn", 2), ("MonAn1", 0), ("MonAn2", 1), ("MonAn3", 1));
        Assert.Contains("children=[phomat(Clone)]", l[22]);                // the unplated one stays
        // The save follows the grill: slot 2 of bep3 holds finished food.
        string save = File.ReadAllText(run.PrefsFile);
        Assert.Contains("Key8InsDoBep\t2", save);
        Assert.Contains("Key8DemComplete\t2", save);
        run.NoExceptions();
    }

    [Fact]
    public void Bep4AndBep5GrillTheirTwoDishesEachWithSideItemsAndPlateThem() {
        var run = Game("bep4", "bep5", ("NguyenLieu2", 2), ("NguyenLieu4", 2), ("NguyenLieu5", 2),
                       ("NguyenLieu6", 2), ("NguyenLieu7", 2)).Run(
            "click btnPlay", "wait 1.5",
            "tap bep4(Clone)/Click", "wait 0.6", "show Button_0", "show Button_1",
            "drag Button_0 bep4(Clone)/Slot", "stock",                                         // banh goi
            "tap bep4(Clone)/Click", "wait 0.3", "tap bep5(Clone)/Click", "wait 0.6",
            "drag Button_0 bep5(Clone)/Slot", "stock",                                         // curry
            "wait 0.5", "show bep4(Clone)/Slot", "show bep5(Clone)/Slot",
            "wait 4.8", "show bep4(Clone)/Slot/PhomatFinishPhu(Clone)", "show bep5(Clone)/Slot/bep5_BanhmifinishPhu(Clone)",
            "drag Button_dia bep4(Clone)/Slot", "drag Button_dia bep5(Clone)/Slot", "wait 4.6", "stock",
            "drag Button_1 bep5(Clone)/Slot", "wait 0.5", "show bep5(Clone)/Slot",             // pizza
            "tap bep5(Clone)/Click", "wait 0.3", "tap bep4(Clone)/Click", "wait 0.6",
            "drag Button_1 bep4(Clone)/Slot", "stock", "wait 0.5", "show bep4(Clone)/Slot",    // sandwich
            "wait 5", "drag Button_dia bep4(Clone)/Slot", "drag Button_dia bep5(Clone)/Slot", "wait 2.1", "stock");
        string[] l = run.Lines;
        // Index i is again command i: l[4] and l[5] are bep4's two menu buttons, l[7] is the stock
        // after the banh goi drop, and l[13] is the stock after the curry drop.
        Assert.Contains("sprite=banhgoi_chin", l[4]);
        Assert.Contains("sprite=sandwich_chin", l[5]);
        // banh goi: NguyenLieu2, NguyenLieu5 and MonAn3 down by one
        Assert.Contains("MonAn1=0 MonAn2=0 MonAn3=-1", l[7]);
        Assert.Contains("NguyenLieu2=1 NguyenLieu3=0 NguyenLieu4=2 NguyenLieu5=1 NguyenLieu6=2 NguyenLieu7=2", l[7]);
        // curry: NguyenLieu4, 6, 7, MonAn1 and MonAn2 down by one
        Assert.Contains("MonAn1=-1 MonAn2=-1 MonAn3=-1", l[13]);
        Assert.Contains("NguyenLieu2=1 NguyenLieu3=0 NguyenLieu4=1 NguyenLieu5=1 NguyenLieu6=1 NguyenLieu7=1", l[13]);
        // 0.5 s after the drop, each slot holds its dish object plus side items named phu_max5_N:
        // the banh goi brings one and the curry two.
        Assert.Contains("children=[PhomatFinishPhu(Clone), phu_max5_0(Clone)]", l[15]);
        Assert.Contains("children=[bep5_BanhmifinishPhu(Clone), phu_max5_1(Clone), phu_max5_2(Clone)]", l[16]);
        // After 0.5 + 4.8 = 5.3 s, both dishes show their finished sprites.
        Assert.Contains("sprite=banhgoi_chin", l[18]);
        Assert.Contains("sprite=cari_chin", l[19]);
        // 4.6 s after the two plate drags, both dishes have landed and TuDoAn has gone from 0 to
        // 2.
        Assert.Contains("TuDoAn=2 MonAn1=-1 MonAn2=-1 MonAn3=-1 MonAn4=0 MonAn5=1 MonAn6=1 MonAn7=0", l[23]);  // banh goi is dish 5, curry 6
        // pizza (NguyenLieu5, 6, 2, MonAn3) and sandwich (NguyenLieu7, 4, MonAn1, MonAn2)
        Assert.Contains("children=[bep5_PhomatFinishPhu(Clone), phu_max5_2(Clone), phu_max5_0(Clone)]", l[26]);
        // l[32] is the stock right after the sandwich drop. Every NguyenLieu that started at 2 is
        // now 0, and MonAn1 to MonAn3 are each one lower again.
        Assert.Contains("MonAn1=-2 MonAn2=-2 MonAn3=-2", l[32]);
        Assert.Contains("NguyenLieu2=0 NguyenLieu3=0 NguyenLieu4=0 NguyenLieu5=0 NguyenLieu6=0 NguyenLieu7=0", l[32]);
        Assert.Contains("children=[BanhmifinishPhu(Clone), phu_max5_1(Clone)]", l[34]);
        // Pizza and sandwich added MonAn4 and MonAn7, bringing TuDoAn to 4.
        Assert.Contains("TuDoAn=4 MonAn1=-2 MonAn2=-2 MonAn3=-2 MonAn4=1 MonAn5=1 MonAn6=1 MonAn7=1", run.Line("Coin="));
        run.NoExceptions();
    }

    [Fact]
    public void TheSavedFinishedCountFollowsTheDishesOnTheGrill() {
        // Slot 1 done and plated while slot 2 still grills: nothing on the grill is finished.
        var plated = Game("bep1", null, ("NguyenLieu1", 3)).Run(
            "click btnPlay", "wait 1.5", "tap bep1(Clone)/Click", "wait 0.6", "drag Button_thit bep1(Clone)/Slot1",
            "wait 5", "drag Button_thit bep1(Clone)/Slot2", "drag Button_dia bep1(Clone)/Slot1", "wait 4");
        // In plated, slot 1 went on at 0 s, finished at 5 s and was plated. Slot 2 went on at 5 s
        // and has grilled 4 s when the save is read, 1 s short of done, so the finished count is 0
        // while the occupied-slot value is 2.
        string save = File.ReadAllText(plated.PrefsFile);
        Assert.Contains("Key3InsDoBep\t2", save);
        Assert.Contains("Key3DemComplete\t0", save);
        // All three slots full, only slot 1 done.
        var first = Game("bep1", null, ("NguyenLieu1", 3)).Run(
            "click btnPlay", "wait 1.5", "tap bep1(Clone)/Click", "wait 0.6", "drag Button_thit bep1(Clone)/Slot1",
            "wait 2", "drag Button_thit bep1(Clone)/Slot2", "drag Button_thit bep1(Clone)/Slot3", "wait 4");
        // In first, slot 1 went on at 0 s and slots 2 and 3 at 2 s. After 4 more seconds, slot 1
        // has grilled 6 s and is done, while the other two have had only 4 s; with all three
        // filled, the values are 7 and 1.
        save = File.ReadAllText(first.PrefsFile);
        Assert.Contains("Key3InsDoBep\t7", save);
        Assert.Contains("Key3DemComplete\t1", save);
        plated.NoExceptions();
        first.NoExceptions();
    }

    [Fact]
    public void ARestartRestoresTheCurryOnBep5AsOneDish() {
        // Only bep5 is placed, on slot 8, with stock for exactly one curry; the curry has had 1.5
        // s on the grill when the first run ends.
        var run = Game(null, "bep5", ("NguyenLieu4", 1), ("NguyenLieu6", 1), ("NguyenLieu7", 1)).Run(
            "click btnPlay", "wait 1.5", "tap bep5(Clone)/Click", "wait 0.6", "drag Button_0 bep5(Clone)/Slot", "wait 1.5");
        // A second Run on the same PlayerRun starts again from the save the first run left.
        run.Run("click btnPlay", "wait 1.5", "show bep5_BanhmifinishPhu(Clone)", "show BanhmifinishPhu(Clone)");
        // The restored curry object still shows sprite cari, not cari_chin. BanhmifinishPhu, the
        // object the sandwich uses on bep4, must not appear beside it: show answers "error: no
        // object" when no object has that name.
        Assert.Contains("sprite=cari", run.Line("bep5_BanhmifinishPhu(Clone)"));
        Assert.Contains("error: no object BanhmifinishPhu(Clone)", run.Lines);
        run.NoExceptions();
    }

    [Fact]
    public void TheMissingIngredientsBubbleShowsOnlyWhatIsOutAndHidesAfterTwoSeconds() {
        const string W4 = "bep4(Clone)/NguyenLieuConThieu", W5 = "bep5(Clone)/NguyenLieuConThieu";
        // toBep5 closes bep4's menu, waits 0.3 s, opens bep5's and waits the 0.6 s needed before a
        // drag; PlayerRun.Script splices it in among the single commands.
        string[] toBep5 = { "tap bep4(Clone)/Click", "wait 0.3", "tap bep5(Clone)/Click", "wait 0.6" };
        // banh goi leaves NguyenLieu2 and 5 in stock: no bubble; the pizza then uses the last
        // NguyenLieu5 and its bubble shows that icon, then hides.
        var full = Game("bep4", "bep5", ("NguyenLieu2", 3), ("NguyenLieu5", 2), ("NguyenLieu6", 3)).Run(PlayerRun.Script(
            "click btnPlay", "wait 1.5", "tap bep4(Clone)/Click", "wait 0.6", "drag Button_0 bep4(Clone)/Slot",
            "show " + W4, toBep5, "drag Button_1 bep5(Clone)/Slot", "show " + W5, "show " + W5 + "/groupA/iconA1/a10",
            "wait 2.1", "show " + W5, "stock"));
        // All returns the bubble lines in order: bep4's after the banh goi, bep5's after the
        // pizza, and bep5's again after 2.1 s. The a10 line starts with a10, so it is not among
        // them.
        string[] bubbles = full.All("NguyenLieuConThieu");
        Assert.Contains("active=False", bubbles[0]);
        Assert.Contains("active=True", bubbles[1]);
        Assert.StartsWith("a10 active=True pos", full.Line("a10"));
        Assert.Contains("active=False", bubbles[2]);
        // NguyenLieu2 goes from 3 to 1 because the banh goi and the pizza each take one;
        // NguyenLieu5 goes from 2 to 0, and NguyenLieu6 from 3 to 2 through the pizza alone.
        Stocks(full, ("NguyenLieu2", 1), ("NguyenLieu5", 0), ("NguyenLieu6", 2));
        full.NoExceptions();

        // NguyenLieu7 out: the sandwich shows its icon (groupB child 1), the pizza with NguyenLieu6
        // out shows that icon inside its group and not NguyenLieu5's.
        var out7 = Game("bep4", "bep5", ("NguyenLieu2", 1), ("NguyenLieu4", 1), ("NguyenLieu5", 1)).Run(PlayerRun.Script(
            "click btnPlay", "wait 1.5", "tap bep4(Clone)/Click", "wait 0.6", "drag Button_1 bep4(Clone)/Slot",
            "show " + W4 + "/groupB/iconB0", "show " + W4 + "/groupB/iconB1", toBep5, "drag Button_1 bep5(Clone)/Slot",
            "show " + W5 + "/groupA/iconA1/a10", "show " + W5 + "/groupA/iconA1/a11"));
        Assert.StartsWith("iconB0 active=False", out7.Line("iconB0"));
        Assert.StartsWith("iconB1 active=True pos", out7.Line("iconB1"));
        // NguyenLieu6 is absent from this save, so it is 0, while NguyenLieu5 still has 1: a11
        // shows and a10 does not.
        Assert.StartsWith("a10 active=False", out7.Line("a10"));
        Assert.StartsWith("a11 active=True pos", out7.Line("a11"));
        out7.NoExceptions();

        // NguyenLieu4 out: the sandwich shows groupB child 0, and the bubble hides after 2 s.
        var out4 = Game("bep4", null, ("NguyenLieu7", 1)).Run(
            "click btnPlay", "wait 1.5", "tap bep4(Clone)/Click", "wait 0.6", "drag Button_1 bep4(Clone)/Slot",
            "show " + W4 + "/groupB/iconB0", "show " + W4 + "/groupB/iconB1", "wait 2.1", "show " + W4);
        // The mirror of out7: NguyenLieu4 is absent and NguyenLieu7 has 1, so iconB0 shows and
        // iconB1 stays off.
        Assert.StartsWith("iconB0 active=True pos", out4.Line("iconB0"));
        Assert.StartsWith("iconB1 active=False", out4.Line("iconB1"));
        Assert.Contains("active=False", out4.Line("NguyenLieuConThieu"));
        out4.NoExceptions();
    }

    [Fact]
    public void IngredientsBoughtOnStoreButtonThreeLetASandwichGrillOnBep4() {
        // Only Coin is given, so NguyenLieu4 and NguyenLieu7 start at 0, and the only ingredients
        // come from the purchase.
        var run = Game(null, "bep4", ("Coin", 1000)).Run(
            "click btnPlay", "wait 1.5", "tap PosTable7", "tap PosTable7", "wait 0.5", "tap NhaNguyenLieu", "wait 0.3",
            "click btnNguyenLieu3", "click btnExitNguyenLieu", "tap PosTable7", "tap PosTable7", "wait 0.5",
            "tap bep4(Clone)/Click", "wait 0.6", "drag Button_1 bep4(Clone)/Slot", "wait 5.5",
            "show bep4(Clone)/Slot/BanhmifinishPhu(Clone)", "stock");
        Assert.Contains("sprite=sandwich_chin", run.Line("BanhmifinishPhu(Clone)"));
        // The purchase on btnNguyenLieu3 cost 17 coins (1000 to 983) and gave exactly one
        // sandwich's worth: both ingredients are back at 0 after it grilled.
        Stocks(run, ("NguyenLieu4", 0), ("NguyenLieu7", 0), ("Coin", 983));
        run.NoExceptions();
    }

    [Fact]
    public void AFullFridgeLeavesFinishedFoodOnTheGrill() {
        // TuDoAn starts at 50, the same number the fridge text shows as its limit in the grilling
        // test.
        var run = Game("bep1", null, ("NguyenLieu1", 1), ("TuDoAn", 50)).Run(
            "click btnPlay", "wait 1.5", "tap bep1(Clone)/Click", "wait 0.6",
            "drag Button_thit bep1(Clone)/Slot1", "wait 5",
            "drag Button_dia bep1(Clone)/Slot1", "wait 2.1", "show bep1(Clone)/Slot1/thittuoi(Clone)", "show PanelTulanh", "stock");
        // 2.1 s after the plate drag, the finished meat is still on Slot1 and nothing flew: the
        // panel stayed off, and MonAn1 and TuDoAn are unchanged.
        Assert.Contains("sprite=thit_chin", run.Line("thittuoi(Clone)"));
        Assert.Contains("active=False", run.Line("PanelTulanh"));
        Stocks(run, ("TuDoAn", 50), ("MonAn1", 0));
        run.NoExceptions();
    }
}
