using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The game saves itself (ManagerSave, CheckPosTableNull.SaveDataAll) and the next start restores it
/// (ManagerSave statics, Start, LoadInsListObjet, LoadBanBep): two runs with one prefs file.</summary>
public class SaveTests {
    /// <summary>Seconds left on a "mm:ss" label in a show answer.</summary>
    static int Seconds(string showLine) {
        string t = showLine.Split(new[] { "text=\"" }, StringSplitOptions.None)[1].Substring(0, 5);
        return int.Parse(t.Substring(0, 2)) * 60 + int.Parse(t.Substring(3, 2));
    }

    [Fact]
    public void SecondRunRestoresCountersTablesGuestsPlatesTimerAndGrill() {
        var run = new PlayerRun(new Dictionary<string, object> { ["Level"] = 5, ["SaveHD"] = 1, ["MonAn1"] = 5, ["NguyenLieu1"] = 5 });
        run.Run(
            // bep1 on slot 17, a table on slot 16; its customer sits at seat 3 and is served
            "click btnPlay", "wait 1", "click btnShop", "wait 1", "click btnPiceChef1", "wait 3",
            "click btnShop", "wait 1", "click btnTable", "click btnPiceTable1", "wait 30",
            "click bantrangkhan(Clone)/OrderUI/btnOke", "wait 1.5",
            "drag bantrangkhan(Clone)/OrderUI/btnShowoke bantrangkhan(Clone)/Seats/DropDish", "wait 20",
            // meat on grill slot 1 (done after 5 s), then on slot 2 (still grilling at the end)
            "tap bep1(Clone)/Click", "wait 0.5", "drag Button_thit bep1(Clone)/Slot1", "wait 6",
            "drag Button_thit bep1(Clone)/Slot2", "wait 1.5",
            "stock", "show khach 1-thanhnienaodo(Clone)/Timer/txtTime", "show PosHuman3");
        run.NoExceptions();
        string counters = run.Line("Coin=");
        int left = Seconds(run.Line("txtTime "));
        Assert.Contains("children=[khach 1-thanhnienaodo(Clone)]", run.Line("PosHuman3 "));
        Assert.Contains("MonAn1=4", counters);
        Assert.Contains("NguyenLieu1=3", counters);

        run.Run("stock", "wait 2", "slots", "show PosHuman3", "show PosDoAn3",
            "show khach 1-thanhnienaodo(Clone)/Timer/txtTime",
            "show bep1(Clone)/Slot1/thittuoi(Clone)", "show bep1(Clone)/Slot2/thittuoi(Clone)", "show bep1(Clone)/Slot3",
            "wait 6", "show bep1(Clone)/Slot2/thittuoi(Clone)",
            "wait 120", "show bantrangkhan(Clone)/OrderUI/btnShowcoin", "show bantrangkhan(Clone)/OrderUI/btnOke");
        run.NoExceptions();
        Assert.Equal(counters, run.Lines.First(l => l.StartsWith("Coin=")));
        Assert.EndsWith(" bantrangkhan(Clone)", run.Line("slot 16 "));
        Assert.EndsWith(" bep1(Clone)", run.Line("slot 17 "));
        Assert.Equal(16, run.Lines.Count(l => l.StartsWith("slot ") && l.EndsWith(" -")));
        Assert.Contains("children=[khach 1-thanhnienaodo(Clone)]", run.Line("PosHuman3 "));
        Assert.Contains("children=[ThitNuong(Clone)]", run.Line("PosDoAn3 "));
        int restored = Seconds(run.Line("txtTime "));
        Assert.InRange(restored, left - 1, left + 2);
        string[] food = run.Lines.Where(l => l.StartsWith("thittuoi(Clone) ")).ToArray();
        Assert.Contains("sprite=thit_chin", food[0]);
        Assert.Contains("sprite=thit_tuoi", food[1]);
        Assert.Contains("children=[]", run.Line("Slot3 "));
        Assert.Contains("sprite=thit_chin", food[2]);
        // The restored guest on seat 3 has eaten: the coin button shows, and no second order is offered.
        Assert.Contains("scale=(0.10, 0.10, 0.00)", run.Line("btnShowcoin "));
        Assert.StartsWith("btnOke active=False", run.Line("btnOke "));
    }

    [Fact]
    public void RestoredCompanionKeepsItsSeat() {
        // Level 10: a customer comes with a companion; seed 1 seats them at 1 and 2 of the table on slot 17.
        var run = new PlayerRun(new Dictionary<string, object> { ["Level"] = 10, ["SaveHD"] = 1 });
        run.Run("click btnPlay", "wait 1", "click btnShop", "click btnTable", "click btnPiceTable1", "wait 40",
            "show PosHuman1", "show PosHuman2");
        string[] seats = { run.Line("PosHuman1 "), run.Line("PosHuman2 ") };
        Assert.Contains("children=[khach 10-bagia(Clone)]", seats[0]);
        Assert.Contains("children=[khach 8-thanhnien(Clone)]", seats[1]);

        run.Run("wait 3", "show PosHuman1", "show PosHuman2");
        run.NoExceptions();
        Assert.Equal(seats[0], run.Line("PosHuman1 "));
        Assert.Equal(seats[1], run.Line("PosHuman2 "));

        // A table on slot 6, with empty slots after it, keeps its companion's seat too (seats 0 and 3).
        var before = new PlayerRun(new Dictionary<string, object> {
            ["Level"] = 10, ["SaveHD"] = 1, ["Key0"] = "bep1(Clone)0", ["Key6"] = "bantrangkhan(Clone)6" });
        string[] show = { "show PosHuman0", "show PosHuman3" };
        before.Run(PlayerRun.Script("click btnPlay", "wait 30", show));
        string[] saved = { before.Line("PosHuman0 "), before.Line("PosHuman3 ") };
        Assert.Contains("children=[khach", saved[1]);
        before.Run(PlayerRun.Script("click btnPlay", "wait 3", show));
        before.NoExceptions();
        Assert.Equal(saved[0], before.Line("PosHuman0 "));
        Assert.Equal(saved[1], before.Line("PosHuman3 "));
    }
}
