/*
 * Buys stations and tables in the shop, buys ingredients in the store, sells placed objects and
 * taps the ingredient house. Counters are checked through "stock", slots through "slots" and
 * objects through "show". Prefs builds a start with given coins, level and pre-placed objects.
 * Several tests read the first and the last answer of one kind to compare state before and after
 * an action. Stock values always come from the last stock answer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Shop (buying stations and tables), ingredient store, selling, and the tap on the
/// ingredient house, all through the player.</summary>
public class ShopTests {
    /// <summary>
    /// The seven customer object names; ShowCustomers appends "(Clone)" to each.
    /// </summary>
    static readonly string[] Customers = {
        "khach 4-cogai", "khach 5-cogai", "khach 9-bagia", "khach 10-bagia",
        "khach 8-thanhnien", "khach 1-thanhnienaodo", "khach 6-onggia"
    };

    // A double tap on an empty floor slot zooms out to size 4, which brings the ingredient house
    // on screen; then the house is tapped.
    static readonly string[] OpenStore = { "tap PosTable12", "tap PosTable12", "wait 0.3", "tap NhaNguyenLieu" };

    /// <summary>
    /// Each saved pair becomes a string prefs entry such as Key17 = "bep1(Clone)17", which places
    /// that object on that slot at start. SaveHD=1 skips the tutorial.
    /// </summary>
    static Dictionary<string, object> Prefs(int coin, int level, params (string slot, string item)[] saved) {
        var p = new Dictionary<string, object> { ["SaveHD"] = 1, ["Coin"] = coin, ["Level"] = level };
        foreach (var s in saved) p[s.slot] = s.item;
        return p;
    }

    static string[] ShowCustomers() { return Customers.Select(c => "show " + c + "(Clone)").ToArray(); }

    /// <summary>
    /// A customer that is gone answers "error: no object …", which does not start with "khach ", so
    /// the count drops.
    /// </summary>
    static int CustomerLines(IEnumerable<string> lines) { return lines.Count(l => l.StartsWith("khach ")); }

    // ---------------------------------------------------------------- job 1: the shop

    [Fact]
    public void BuyingAStationPlacesItOnTheLastFreeSlotAndShowsTheRewards() {
        var run = new PlayerRun(Prefs(1000, 1)).Run(
            "click btnPlay", "wait 1", "click btnShop", "wait 1.2",
            "show Main Camera", "show txtPriceChef1",
            "click btnPiceChef1", "stock", "show Shop", "show NutbtnShop", "slots",
            "wait 1.1", "show Main Camera",
            "show Coin(Clone)/CoinLabel/Text", "show Exp(Clone)/ExpLabel/Text", "show Gem(Clone)/GemLabel/Text",
            "wait 2", "show Coin(Clone)");
        string[] lines = run.Lines;
        // The first camera answer, taken with the shop open, is the zoomed-out view at size 4.
        Assert.Contains("pos=(6.00, 0.55, -10.00)", lines.First(l => l.StartsWith("Main Camera")));
        Assert.Contains("size=4", lines.First(l => l.StartsWith("Main Camera")));
        Assert.Contains("text=\"100\"", run.Line("txtPriceChef1"));
        // The station price is 100, so 1000 - 100 = 900. The purchase also adds 1 gem to the
        // default 15 and 2 to CountImageLevel.
        Assert.Equal(900, run.Stock("Coin"));
        Assert.Equal(16, run.Stock("Gem"));
        Assert.Equal(2, run.Stock("CountImageLevel"));
        Assert.Contains("active=False", run.Line("Shop "));
        Assert.Contains("active=True", run.Line("NutbtnShop"));
        // The station goes on slot 17 while slot 16 stays empty, so the highest free slot is
        // filled first.
        Assert.EndsWith("bep1(Clone)", run.Line("slot 17"));
        Assert.EndsWith(" -", run.Line("slot 16"));
        // The camera has panned to the new station at size 2.
        Assert.Contains("pos=(7.99, -1.07, -10.00)", run.Line("Main Camera"));
        Assert.Contains("size=2", run.Line("Main Camera"));
        // Three reward popups answer: -100 coins, +2 and +1.
        Assert.Contains("text=\"-100\"", lines.First(l => l.StartsWith("Text") && l.Contains("-100")));
        Assert.Equal(3, lines.Count(l => l.StartsWith("Text ")));
        Assert.Contains(lines, l => l.StartsWith("Text ") && l.Contains("text=\"+2\""));
        Assert.Contains(lines, l => l.StartsWith("Text ") && l.Contains("text=\"+1\""));
        // Two seconds later the coin popup has been destroyed, so the last show answers with an
        // error.
        Assert.Equal("error: no object Coin(Clone)", lines.Last(l => l.Length > 0));
        run.NoExceptions();
    }

    [Fact]
    public void ASecondPurchaseWithinOneSecondIsIgnored() {
        // Table 2 costs 150 (1000 → 850). Table 1, clicked 0.3 s later, is ignored; clicked again
        // 1.1 s after the first buy, it costs 100 (850 → 750).
        var run = new PlayerRun(Prefs(1000, 2)).Run(
            "click btnPlay", "wait 1", "click btnShop", "click btnTable",
            "click btnPiceTable2", "wait 0.3", "click btnShop", "click btnPiceTable1", "stock",
            "wait 0.8", "click btnShop", "click btnPiceTable1", "stock", "wait 0.1", "slots");
        // The first stock answer, right after the ignored click, still shows 850 coins and the one
        // gem from the first buy.
        Assert.Contains("Coin=850 Gem=16", run.Lines.First(l => l.StartsWith("Coin=")));
        Assert.Equal(750, run.Stock("Coin"));
        // The tables go to slot 17 and then slot 16, the highest free slot first.
        Assert.EndsWith("bando(Clone)", run.Line("slot 17"));
        Assert.EndsWith("bantrangkhan(Clone)", run.Line("slot 16"));
        run.NoExceptions();
    }

    [Fact]
    public void LabelsAndLocksFollowCoinsAndLevelAndRefusedBuysTakeNothing() {
        // 120 coins pay for table 1 (100) but not table 2 (150). Level 2 unlocks table 2 but not
        // table 3.
        var run = new PlayerRun(Prefs(120, 2)).Run(
            "click btnPlay", "wait 1", "click btnShop", "click btnTable",
            "show txtPriceTable1", "show txtPriceTable2", "show LockTable2", "show LockTable3",
            "click btnPiceTable2", "click btnPiceTable3", "stock", "show Shop",
            "click btnExitShop", "show Shop", "show NutbtnShop", "show Main Camera");
        Assert.Contains("text=\"100\"", run.Line("txtPriceTable1"));
        Assert.Contains("text=\"Not Gold\"", run.Line("txtPriceTable2"));
        Assert.Contains("active=False", run.Line("LockTable2"));
        Assert.Contains("active=True", run.Line("LockTable3"));
        // Both refused clicks leave coins at 120 and add no level progress.
        Assert.Equal(120, run.Stock("Coin"));
        Assert.Equal(0, run.Stock("CountImageLevel"));
        // The shop stays open after the refused buys and closes only on btnExitShop.
        Assert.Contains("active=True", run.Lines.First(l => l.StartsWith("Shop ")));
        Assert.Contains("active=False", run.Line("Shop "));
        Assert.Contains("active=True", run.Line("NutbtnShop"));
        // Closing the shop brings the camera back to size 2 from the shop's size 4.
        Assert.Contains("size=2", run.Line("Main Camera"));
        run.NoExceptions();
    }

    [Fact]
    public void WithEverySlotTakenAPurchaseIsRefusedAndTakesNothing() {
        var prefs = Prefs(1000, 5);
        // Slots 0 to 17, all 18 of them, each hold a saved bep1.
        for (int i = 0; i < 18; i++) prefs["Key" + i] = "bep1(Clone)" + i;
        var run = new PlayerRun(prefs).Run(
            "click btnPlay", "wait 2", "click btnShop", "wait 1", "click btnPiceChef1", "click btnTable",
            "click btnPiceTable1", "wait 1.5", "stock", "slots", "show Shop");
        Assert.Equal(1000, run.Stock("Coin"));
        // No gem is added either, so gems stay at the default 15.
        Assert.Equal(15, run.Stock("Gem"));
        Assert.Equal(18, run.All("slot ").Count(l => l.EndsWith(" bep1(Clone)")));
        Assert.Contains("active=True", run.Line("Shop "));
        run.NoExceptions();
    }

    [Fact]
    public void TheShopDoesNotOpenWhileTheGrillMenuIsOpen() {
        // A bep1 saved on slot 17 gives the grill menu a station to open from.
        var run = new PlayerRun(Prefs(1000, 1, ("Key17", "bep1(Clone)17"))).Run(
            "click btnPlay", "wait 2.5", "tap bep1(Clone)/Click", "wait 0.3",
            "show MenuThitNuong", "click btnShop", "show Shop", "show Main Camera");
        Assert.Contains("active=True", run.Line("MenuThitNuong"));
        Assert.Contains("active=False", run.Line("Shop "));
        // The camera stays at size 2, so the shop's zoom-out did not run.
        Assert.Contains("size=2", run.Line("Main Camera"));
        run.NoExceptions();
    }

    // ---------------------------------------------------------------- job 2: the ingredient store

    [Fact]
    public void AStoreVisitBuysAtMostThreePerStationAndClosingResetsTheCount() {
        // Script splices the OpenStore commands into the list in place.
        var run = new PlayerRun(Prefs(1000, 1, ("Key17", "bep1(Clone)17"))).Run(PlayerRun.Script(
            "click btnPlay", "wait 2.5", OpenStore, "show PanelNguyenLieu", "sounds",
            "click btnNguyenLieu1", "click btnNguyenLieu1", "click btnNguyenLieu1", "click btnNguyenLieu1",
            "stock", "show txt_Nl1", "sounds",
            "click btnExitNguyenLieu", "show txt_Nl1", "show PanelNguyenLieu",
            "tap NhaNguyenLieu", "click btnNguyenLieu1", "stock", "show txt_Nl1"));
        string[] lines = run.Lines;
        Assert.Contains("active=True", lines.First(l => l.StartsWith("PanelNguyenLieu")));
        // Three buys of ingredient 1 cost 21 coins, 7 each. The fourth click adds nothing, and the
        // last sounds answer holds just three Sound_4.
        Assert.Contains("Coin=979 ", lines.First(l => l.StartsWith("Coin=")));
        Assert.Contains("NguyenLieu1=3 ", lines.First(l => l.StartsWith("Coin=")));
        Assert.Contains("text=\"+3\"", lines.First(l => l.StartsWith("txt_Nl1")));
        Assert.Equal("sounds: Sound_4 Sound_4 Sound_4", lines.Last(l => l.StartsWith("sounds:")));
        // The second txt_Nl1 answer, taken after the store closes, shows the per-visit count reset
        // to 0.
        Assert.Contains("text=\"0\"", lines.Where(l => l.StartsWith("txt_Nl1")).ElementAt(1));
        Assert.Contains("active=False", run.Line("PanelNguyenLieu"));
        Assert.Equal(4, run.Stock("NguyenLieu1"));
        // The new visit buys one more at 7: 979 - 7 = 972.
        Assert.Equal(972, run.Stock("Coin"));
        Assert.Contains("text=\"+1\"", run.Line("txt_Nl1"));
        run.NoExceptions();
    }

    [Fact]
    public void StoreButtonsThreeAndFourFollowTheirOwnStationListsAndStocks() {
        var run = new PlayerRun(Prefs(1000, 4, ("Key17", "bep4(Clone)17"), ("Key16", "bep3(Clone)16"))).Run(PlayerRun.Script(
            "click btnPlay", "wait 2.5", OpenStore,
            "click btnNguyenLieu3", "click btnNguyenLieu4", "click btnNguyenLieu2", "click btnNguyenLieu1",
            "stock", "show txt_Nl2"));
        // Button 3 is capped by the bep4/bep5 list and fills NguyenLieu4 to 7, button 4 by the bep3
        // list and fills NguyenLieu3; with no bep2 or bep1, buttons 2 and 1 buy nothing.
        foreach (string key in new[] { "NguyenLieu4", "NguyenLieu5", "NguyenLieu6", "NguyenLieu7" })
            Assert.Equal(1, run.Stock(key));
        Assert.Equal(1, run.Stock("NguyenLieu3"));
        Assert.Equal(0, run.Stock("NguyenLieu2"));
        Assert.Equal(0, run.Stock("NguyenLieu1"));
        // Only the two buys that happen are charged, 37 coins in all.
        Assert.Equal(1000 - 17 - 20, run.Stock("Coin"));
        // Button 2 bought nothing, so its visit count reads +0.
        Assert.Contains("text=\"+0\"", run.Line("txt_Nl2"));
        run.NoExceptions();
    }

    [Fact]
    public void StoreMarksWhatCoinsCannotPayAndRefusesThoseBuys() {
        // With 16 coins, the txt_not marks show for the items the coins cannot pay.
        var run = new PlayerRun(Prefs(16, 1, ("Key17", "bep1(Clone)17"))).Run(PlayerRun.Script(
            "click btnPlay", "wait 2.5", OpenStore,
            "show txt_not1", "show txt_not2", "show txt_not3", "show txt_not4",
            "click btnNguyenLieu1", "click btnNguyenLieu1", "click btnNguyenLieu1",
            "stock", "show txt_Nl1", "show txt_not1"));
        string[] lines = run.Lines;
        Assert.Contains("active=False", lines.First(l => l.StartsWith("txt_not1")));
        Assert.Contains("active=False", run.Line("txt_not2"));
        Assert.Contains("active=True", run.Line("txt_not3"));
        Assert.Contains("active=True", run.Line("txt_not4"));
        // Two buys at 7 take 16 coins down to 2. The third buy is refused, and with 2 coins left
        // txt_not1 turns on.
        Assert.Equal(2, run.Stock("NguyenLieu1"));
        Assert.Equal(2, run.Stock("Coin"));
        Assert.Contains("text=\"+2\"", run.Line("txt_Nl1"));
        Assert.Contains("active=True", run.Line("txt_not1"));
        run.NoExceptions();
    }

    // ---------------------------------------------------------------- job 3: selling

    [Fact]
    public void SellingATableRefundsItAndRemovesItWithItsCustomer() {
        var run = new PlayerRun(Prefs(500, 5, ("Key16", "bantrangkhan(Clone)16"), ("Key17", "bep1(Clone)17"))).Run(PlayerRun.Script(
            "click btnPlay", "wait 3", ShowCustomers(),
            "tap bantrangkhan(Clone)/Collider", "show Sell", "click btnSell",
            "show Coin(Clone)", "show Coin(Clone)/CoinLabel/Text", "stock", "wait 0.02",
            ShowCustomers(), "slots", "show Sell", "wait 1", "show Coin(Clone)", "wait 0.5", "show Coin(Clone)"));
        string[] lines = run.Lines;
        // The player echoes each click as "clicked <name>", so this index splits the answers into
        // before and after the sale.
        int sold = Array.IndexOf(lines, "clicked btnSell");
        // One customer was seated at the table before the sale, and none of the seven is left
        // after it.
        Assert.Equal(1, CustomerLines(lines.Take(sold)));
        Assert.Equal(0, CustomerLines(lines.Skip(sold)));
        Assert.Contains("active=True", lines.First(l => l.StartsWith("Sell ")));
        Assert.Contains("active=False", run.Line("Sell "));
        Assert.Contains("text=\"+80\"", run.Line("Text "));
        // The refund is 80: 500 + 80 = 580.
        Assert.Equal(580, run.Stock("Coin"));
        Assert.EndsWith(" -", run.Line("slot 16"));
        Assert.EndsWith("bep1(Clone)", run.Line("slot 17"));
        // The prefs file is read directly. Its lines are type, key and value split by tabs, so no
        // line with a Key16 key remains.
        Assert.DoesNotContain(File.ReadAllLines(run.PrefsFile), l => l.Contains("\tKey16"));
        // The popup flies from the table towards the coin counter (up, right, and to the camera's z).
        float[] start = PlayerRun.Pos(lines.First(l => l.StartsWith("Coin(Clone)")));
        float[] later = PlayerRun.Pos(lines.Last(l => l.StartsWith("Coin(Clone)")));
        // A z below -5 means the popup has moved toward the camera at z = -10.
        Assert.True(later[0] > start[0] && later[1] > start[1] && later[2] < -5, string.Join(" ", later));
        // By 1.5 s later the popup is gone.
        Assert.Equal("error: no object Coin(Clone)", lines.Last(l => l.Length > 0));
        run.NoExceptions();
    }

    [Fact]
    public void SellingAStationRefundsByItsTierAndClosesTheGrillMenu() {
        var run = new PlayerRun(Prefs(0, 5, ("Key17", "bep2(Clone)17"))).Run(
            "click btnPlay", "wait 2.5", "tap bep2(Clone)/Click", "wait 0.3", "show MenuThitNuong",
            "click btnSell", "stock", "show Coin(Clone)/CoinLabel/Text", "show MenuThitNuong", "wait 0.02", "slots");
        Assert.Contains("active=True", run.Lines.First(l => l.StartsWith("MenuThitNuong")));
        // Starting from 0 coins, the whole 130 is the bep2 refund.
        Assert.Equal(130, run.Stock("Coin"));
        Assert.Contains("text=\"+130\"", run.Line("Text "));
        Assert.Contains("active=False", run.Line("MenuThitNuong"));
        Assert.EndsWith(" -", run.Line("slot 17"));
        run.NoExceptions();
        // Closed at once: the sale has already cleared slot 17's keys, so the next start keeps it empty.
        run.Run("click btnPlay", "wait 2", "slots");
        Assert.EndsWith(" -", run.Line("slot 17"));
    }

    [Fact]
    public void SellingTheOlderTableLeavesTheNewerOnesOrderPanelsWorking() {
        var prefs = Prefs(300, 7, ("Key0", "bep1(Clone)0"), ("Key3", "bep2(Clone)3"), ("Key6", "bantrangkhan(Clone)6"),
                          ("Key9", "banvangkhan(Clone)9"), ("Key12", "bando(Clone)12"));
        prefs["MonAn1"] = 9; prefs["MonAn2"] = 9; prefs["TuDoAn"] = 18;
        var run = new PlayerRun(prefs).Run(
            "click btnPlay", "wait 1", "tap bantrangkhan(Clone)/Collider", "wait 0.3", "click btnSell", "wait 46",
            "click banvangkhan(Clone)/OrderUI/btnOke", "wait 1.5", "click bando(Clone)/OrderUI/btnOke", "wait 1.5",
            "show banvangkhan(Clone)/OrderUI/btnShowoke", "show bando(Clone)/OrderUI/btnShowoke");
        // Opening bando's panel collapses banvangkhan's, so one is shown.
        string[] panels = run.All("btnShowoke");
        // panels[0] is banvangkhan's, collapsed to scale 0; panels[1] is bando's, open at 0.1.
        Assert.Contains("scale=(0.00, 0.00, 0.00)", panels[0]);
        Assert.Contains("scale=(0.10, 0.10, 0.00)", panels[1]);
        run.NoExceptions();
    }

    [Fact]
    public void SellingTheOnlyBep3LeavesNoStoreCapForItsIngredient() {
        // The first two taps open and close bep1's menu, and then bep3 is tapped and sold. The
        // double tap on its now-empty slot zooms out so the store can be reached.
        var run = new PlayerRun(Prefs(500, 6, ("Key17", "bep1(Clone)17"), ("Key15", "bep3(Clone)15"))).Run(
            "click btnPlay", "wait 2.5", "tap bep1(Clone)/Click", "wait 0.6", "tap bep1(Clone)/Click", "wait 0.5",
            "tap bep3(Clone)/Click", "wait 0.6", "click btnSell", "wait 2.5", "tap PosTable15", "tap PosTable15",
            "wait 0.6", "tap NhaNguyenLieu", "wait 0.2", "click btnNguyenLieu4", "click btnNguyenLieu4", "stock");
        // Two clicks on button 4 add nothing to NguyenLieu3 once no bep3 is left.
        Assert.Equal(0, run.Stock("NguyenLieu3"));
        // The refund is 180 (500 + 180 = 680), and nothing is spent at the store.
        Assert.Equal(680, run.Stock("Coin"));
        run.NoExceptions();
    }

    [Fact]
    public void SellIsOfferedOnlyFromLevelFiveAndNotForTheOnlyFirstStation() {
        // Level 4 is below level 5, so even a table gets no Sell button.
        var below = new PlayerRun(Prefs(0, 4, ("Key16", "bantrangkhan(Clone)16"))).Run(
            "click btnPlay", "wait 2.5", "tap bantrangkhan(Clone)/Collider", "show Sell");
        Assert.Contains("active=False", below.Line("Sell "));
        // At level 5 a lone bep1 still gets no Sell button.
        var onlyBep1 = new PlayerRun(Prefs(0, 5, ("Key17", "bep1(Clone)17"))).Run(
            "click btnPlay", "wait 2.5", "tap bep1(Clone)/Click", "show Sell");
        Assert.Contains("active=False", onlyBep1.Line("Sell "));
        below.NoExceptions();
        onlyBep1.NoExceptions();
    }

    // ---------------------------------------------------------------- issue 4: the ingredient house

    [Fact]
    public void TappingTheIngredientHouseOpensTheStoreAndMovesTutorialStepTwoOn() {
        // A new prefs file: the tutorial runs. Buying the first station reaches step 2, whose camera
        // pan ends over the ingredient house.
        var run = new PlayerRun().Run(
            "click btnPlay", "wait 0.5", "click btnShop", "wait 1.2", "click btnPiceChef1", "wait 7",
            "stock", "show PanelNguyenLieu", "tap NhaNguyenLieu", "show PanelNguyenLieu", "stock");
        // The first stock answer, taken after the purchase, shows CountHD at 2, with SaveHD still
        // 0 while the tutorial runs.
        Assert.Contains("CountHD=2 SaveHD=0", run.Lines.First(l => l.StartsWith("Coin=")));
        Assert.Contains("active=False", run.Lines.First(l => l.StartsWith("PanelNguyenLieu")));
        Assert.Contains("active=True", run.Line("PanelNguyenLieu"));
        // The tap on the house advances CountHD from 2 to 3.
        Assert.Equal(3, run.Stock("CountHD"));
        run.NoExceptions();
    }
}
