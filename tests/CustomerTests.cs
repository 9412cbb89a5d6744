using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>Issue 9: a customer's visit to a table (ControllBanAn, MovingBanAn, DragMenuBanAn), through the player.</summary>
public class CustomerTests {
    const string T = "bantrangkhan(Clone)";

    /// <summary>A saved game: a bep1 station (sets Chef1, so dish 1 is ordered) on slot 0, a table on slot 6, dish stock.</summary>
    static Dictionary<string, object> Save(int level, int monAn1) {
        return new Dictionary<string, object> {
            ["Level"] = level, ["SaveHD"] = 1, ["Coin"] = 1000, ["MonAn1"] = monAn1, ["TuDoAn"] = monAn1,
            ["Key0"] = "bep1(Clone)0", ["Key6"] = T + "6",
        };
    }

    static string[] ShowSeats(string what) {
        return Enumerable.Range(0, 4).Select(i => "show " + T + "/Seats/" + what + i).ToArray();
    }

    [Fact]
    public void CustomerSitsOrdersIsServedPaysLeavesAndTheTableTakesTheNext() {
        var cmds = new List<string> { "click btnPlay", "wait 30" };
        cmds.AddRange(ShowSeats("PosHuman"));
        cmds.AddRange(new[] {
            "show " + T + "/OrderUI/btnOke", "show " + T + "/OrderUI/btnHelp",
            "click " + T + "/OrderUI/btnOke", "wait 1.5", "show " + T + "/OrderUI/btnShowoke",
            "sounds",
            "drag " + T + "/OrderUI/btnShowoke " + T + "/Seats/DropDish",
            "sounds", "stock", "wait 25",
            "show " + T + "/OrderUI/btnShowoke",
        });
        cmds.AddRange(ShowSeats("PosDoAn"));
        cmds.AddRange(new[] { "wait 120", "show " + T + "/OrderUI/btnShowcoin" });
        cmds.AddRange(ShowSeats("PosDoAn"));
        cmds.AddRange(new[] {
            "click " + T + "/OrderUI/btnShowcoin", "stock", "show CoinToken(Clone)",
            "wait 11",
        });
        cmds.AddRange(ShowSeats("PosHuman"));
        cmds.Add("wait 30");
        cmds.AddRange(ShowSeats("PosHuman"));
        var run = new PlayerRun(Save(5, 5)).Run(cmds.ToArray());
        string[] lines = run.Lines;

        // seated: exactly one customer parented to a seat, the in-stock order button shows
        string[] firstSeats = lines.Where(l => l.StartsWith("PosHuman")).Take(4).ToArray();
        int seat = System.Array.FindIndex(firstSeats, l => l.Contains("children=[khach"));
        Assert.True(seat >= 0, run.Output);
        Assert.Single(firstSeats, l => l.Contains("children=[khach"));
        Assert.Contains(lines, l => l.StartsWith("btnOke active=True"));
        Assert.Contains(lines, l => l.StartsWith("btnHelp active=False"));
        // oke opened the panel; the drop below-left of the table served: Sound_5, stock down by 1
        Assert.Contains(lines, l => l.StartsWith("btnShowoke active=True") && l.Contains("scale=(0.10, 0.10, 0.00)"));
        Assert.Contains("sounds: Sound_5", lines);
        string stockAfterServe = lines.First(l => l.StartsWith("Coin="));
        Assert.Contains("TuDoAn=4 MonAn1=4 ", stockAfterServe);
        // the panel shrank, the waiter put the plate at the customer's seat
        Assert.Contains(lines, l => l.StartsWith("btnShowoke active=True") && l.Contains("scale=(0.00, 0.00, 0.00)"));
        string[] plates = lines.Where(l => l.StartsWith("PosDoAn")).ToArray();
        Assert.Contains("children=[ThitNuong(Clone)]", plates[seat]);
        // after the 120 s countdown the plate is gone and the coin button shows
        Assert.Contains(lines, l => l.StartsWith("btnShowcoin active=True") && l.Contains("scale=(0.10, 0.10, 0.00)"));
        Assert.All(plates.Skip(4), l => Assert.Contains("children=[]", l));
        // pay: 10*(1+1) coins and 2 exp, a coin token flies
        Assert.Equal(1020, run.Stock("Coin"));
        Assert.Equal(2, run.Stock("RangeLevel"));
        Assert.Equal(2, run.Stock("CountImageLevel"));
        Assert.Contains(lines, l => l.StartsWith("CoinToken(Clone) active=True"));
        // the customer left; 10 s later the table took a new one, who sits
        string[] seatsAfter = lines.Where(l => l.StartsWith("PosHuman")).ToArray();
        Assert.All(seatsAfter.Skip(4).Take(4), l => Assert.Contains("children=[]", l));
        Assert.Single(seatsAfter.Skip(8), l => l.Contains("children=[khach"));
        run.NoExceptions();
    }

    [Fact]
    public void FromLevel10ACompanionSitsOnItsOwnSeatGetsTheSecondPlateAndDoublesThePay() {
        var cmds = new List<string> { "click btnPlay", "wait 30" };
        cmds.AddRange(ShowSeats("PosHuman"));
        cmds.AddRange(new[] {
            "show " + T + "/OrderUI/btnShowoke/txtSoLuong",
            "click " + T + "/OrderUI/btnOke", "wait 1.5",
            "drag " + T + "/OrderUI/btnShowoke " + T + "/Seats/DropDish",
            "stock", "wait 25",
        });
        cmds.AddRange(ShowSeats("PosDoAn"));
        cmds.AddRange(new[] { "wait 121", "click " + T + "/OrderUI/btnShowcoin", "stock" });
        var prefs = Save(10, 5);
        prefs["CountImageLevel"] = 98;                     // +4 passes the target of 100
        var run = new PlayerRun(prefs).Run(cmds.ToArray());
        string[] lines = run.Lines;

        // two guests, each parented to its own seat; the order is for two portions
        string[] seats = lines.Where(l => l.StartsWith("PosHuman")).ToArray();
        Assert.Equal(2, seats.Count(l => l.Contains("children=[khach")));
        Assert.Contains("text=\"02\"", run.Line("txtSoLuong"));
        // a serve takes 2 from the dish and the fridge
        Assert.Contains("TuDoAn=3 MonAn1=3 ", lines.First(l => l.StartsWith("Coin=")));
        // each seated guest has a plate in front of it (the companion's is the copy)
        string[] plates = lines.Where(l => l.StartsWith("PosDoAn")).ToArray();
        for (int i = 0; i < 4; i++)
            Assert.Equal(seats[i].Contains("children=[khach"), plates[i].Contains("ThitNuong(Clone)"));
        Assert.Contains(plates, l => l.Contains("children=[ThitNuong(Clone)(Clone)]"));
        // pay doubles: 40 coins, 4 exp
        Assert.Equal(1040, run.Stock("Coin"));
        Assert.Equal(4, run.Stock("RangeLevel"));
        // a count that passes the level's target still levels up, the count back to 0
        Assert.Equal(11, run.Stock("Level"));
        Assert.Equal(0, run.Stock("CountImageLevel"));
        run.NoExceptions();
    }

    [Fact]
    public void FromLevel10OneDishIsOutOfStockAndHelpBringsItsButtonBack() {
        var run = new PlayerRun(Save(10, 1)).Run("click btnPlay", "wait 30",
            "show " + T + "/OrderUI/btnOke", "show " + T + "/OrderUI/btnHelp",
            "click " + T + "/OrderUI/btnHelp", "show " + T + "/OrderUI/btnHelp", "wait 1.2",
            "show " + T + "/OrderUI/btnshowHelp", "wait 3", "show " + T + "/OrderUI/btnHelp",
            "show " + T + "/OrderUI/btnshowHelp");
        string[] lines = run.Lines;
        Assert.StartsWith("btnOke active=False", run.Line("btnOke"));
        string[] help = lines.Where(l => l.StartsWith("btnHelp ")).ToArray();
        Assert.StartsWith("btnHelp active=True", help[0]);
        Assert.StartsWith("btnHelp active=False", help[1]);
        Assert.StartsWith("btnHelp active=True", help[2]);
        string[] panel = lines.Where(l => l.StartsWith("btnshowHelp ")).ToArray();
        Assert.Contains("scale=(0.10, 0.10, 0.00)", panel[0]);
        Assert.Contains("scale=(0.00, 0.00, 0.00)", panel[1]);
        run.NoExceptions();
    }

    [Fact]
    public void ADishDroppedOnTheTableItselfIsNotServed() {
        // The serve quadrant is strictly below-left of the table root (DragMenuBanAn.OnDrag); the
        // table's collider is centred on the root, so a drop there serves nothing. The Sound_5 heard
        // is MovingBanAn's release over the table's own collider, not a serve.
        var run = new PlayerRun(Save(5, 5)).Run("click btnPlay", "wait 30",
            "click " + T + "/OrderUI/btnOke", "wait 1.5",
            "drag " + T + "/OrderUI/btnShowoke " + T + "/Collider", "wait 2", "stock",
            "show " + T + "/OrderUI/btnShowoke");
        Assert.Equal(5, run.Stock("MonAn1"));
        Assert.Equal(5, run.Stock("TuDoAn"));
        Assert.Contains("scale=(0.10, 0.10, 0.00)", run.Line("btnShowoke"));
        run.NoExceptions();
    }
}
