/*
 * Moves a bought station and a table between floor slots and checks the "slots" answers, which
 * give each slot its occupant or "-", along with positions, tints and the NenVang highlight. Play
 * puts Buy in front of every script, so slot 17 holds bep1 and slot 16 a table before any move.
 * Each move is a hold, a move to a named point and a release. Pos and XY pull coordinate text out
 * of answers, so positions are compared as printed strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Moving a station (ClickBanBep, Move button) and a table (MovingBanAn, hold to lift) between floor slots.</summary>
public class MoveTests {
    // A bep1 station lands on slot 17, then a table on slot 16.
    static readonly string[] Buy = {
        "click btnPlay", "wait 1", "click btnShop", "wait 1", "click btnPiceChef1", "wait 3",
        "click btnShop", "wait 1", "click btnTable", "click btnPiceTable1", "wait 1"
    };

    static PlayerRun Play(params string[] commands) {
        var prefs = new Dictionary<string, object> { ["Level"] = 5, ["SaveHD"] = 1, ["MonAn1"] = 5 };
        return new PlayerRun(prefs).Run(Buy.Concat(commands).ToArray());
    }

    /// <summary>The first "(x, y, z)" of a line: a slot's position, or an object's pos=.</summary>
    static string Pos(string line) { return Regex.Match(line, @"\([-0-9., ]+\)").Value; }
    /// <summary>
    /// Takes only "(x, y" without z, to compare the camera with a slot whose z differs.
    /// </summary>
    static string XY(string line) { return Regex.Match(line, @"\([-0-9.]+, [-0-9.]+").Value; }

    [Fact]
    public void StationMovesOntoAFreeSlotAndBackFromAnOccupiedOne() {
        PlayerRun run = Play(
            "tap bep1(Clone)/Click", "wait 1", "click Move", "show bep1(Clone)/Click/NenVang",
            "hold bep1(Clone)/Click 0.1", "move PosTable12", "release", "wait 1", "slots", "show bep1(Clone)",
            // the drop reopened the menu; over the table's slot: tinted red, back to slot 12 on release
            "click Move",
            "hold bep1(Clone)/Click 0.1", "move PosTable16", "show bep1(Clone)", "release", "wait 1", "slots",
            "show bep1(Clone)", "show bep1(Clone)/Click/NenVang");

        // The first NenVang answer is taken right after Move was pressed, before any drag.
        Assert.Contains("active=True", run.All("NenVang ")[0]);
        string slot12 = run.All("slot 12 ")[0];
        Assert.EndsWith(" bep1(Clone)", slot12);
        Assert.EndsWith(" -", run.All("slot 17 ")[0]);
        string[] bep = run.All("bep1(Clone) ");
        // bep[0] follows the first drop: the station sits at slot 12's listed position.
        Assert.Contains("pos=" + Pos(slot12), bep[0]);
        // bep[1] is taken while the station hovers over the table's slot 16, tinted pure red.
        Assert.Contains("color=RGBA(1.000, 0.000, 0.000", bep[1]);
        // Line reads the last slots answer, which comes after the refused drop.
        Assert.EndsWith(" bep1(Clone)", run.Line("slot 12 "));
        Assert.EndsWith(" bantrangkhan(Clone)", run.Line("slot 16 "));
        Assert.Contains("pos=" + Pos(slot12), bep[2]);
        Assert.Contains("color=RGBA(1.000, 1.000, 1.000", bep[2]);
        Assert.Contains("active=False", run.Line("NenVang "));
        run.NoExceptions();
    }

    [Fact]
    public void ABep4MovedOntoAFreeSlotStaysLinkedToItAndIsRestoredThere() {
        // Key17 with the value "bep4(Clone)17" places a bep4 on slot 17 at start.
        var run = new PlayerRun(new Dictionary<string, object> { ["Level"] = 5, ["SaveHD"] = 1, ["Key17"] = "bep4(Clone)17" });
        run.Run("click btnPlay", "wait 2", "tap bep4(Clone)/Click", "wait 1", "click MoveMax5",
            "hold bep4(Clone)/Click 0.1", "move PosTable12", "release", "wait 1", "slots");
        Assert.EndsWith(" bep4(Clone)", run.Line("slot 12 "));
        Assert.EndsWith(" -", run.Line("slot 17 "));
        run.NoExceptions();
        // The second Run reuses the same prefs file, so this is the next start, restoring what the
        // first run saved.
        run.Run("click btnPlay", "wait 2", "slots");
        Assert.EndsWith(" bep4(Clone)", run.Line("slot 12 "));
        Assert.EndsWith(" -", run.Line("slot 17 "));
        run.NoExceptions();
    }

    [Fact]
    public void TableMovesWithItsGuestsAndPlateAndGoesBackFromAnOccupiedSlot() {
        PlayerRun run = Play(
            // the customer is on its way to the table: moved with it to slot 12's aisle point
            "wait 10", "hold bantrangkhan(Clone)/Collider 1.3", "show bantrangkhan(Clone)/NenVang",
            "move PosTable12", "release", "show khach 1-thanhnienaodo(Clone)", "show PosMoveTable12",
            "wait 20", "show PosHuman3",
            // order and serve, then move the table with its seated customer and plate to slot 7
            "click bantrangkhan(Clone)/OrderUI/btnOke", "wait 1.5",
            "drag bantrangkhan(Clone)/OrderUI/btnShowoke bantrangkhan(Clone)/Seats/DropDish", "wait 20",
            "hold bantrangkhan(Clone)/Collider 1.3", "move PosTable7", "release", "wait 1",
            "slots", "show bantrangkhan(Clone)/NenVang", "show Main Camera",
            "show PosHuman3", "show khach 1-thanhnienaodo(Clone)", "show PosDoAn3", "show ThitNuong(Clone)",
            // over the station's slot: back to slot 7
            "hold bantrangkhan(Clone)/Collider 1.3", "move PosTable17", "release", "wait 1",
            "show bantrangkhan(Clone)");

        Assert.Contains("active=True", run.All("NenVang ")[0]);
        // The customer still walking to the table is moved with it onto PosMoveTable12, the aisle
        // point of the table's new slot.
        Assert.Equal(Pos(run.Line("PosMoveTable12 ")), Pos(run.All("khach 1-thanhnienaodo(Clone) ")[0]));
        Assert.Contains("children=[khach 1-thanhnienaodo(Clone)]", run.All("PosHuman3 ")[0]);

        string slot7 = run.Line("slot 7 ");
        Assert.EndsWith(" bantrangkhan(Clone)", slot7);
        Assert.EndsWith(" -", run.Line("slot 12 "));
        Assert.EndsWith(" -", run.Line("slot 16 "));
        Assert.Contains("active=False", run.Line("NenVang "));
        // The camera follows the dropped table: it has slot 7's x and y, while its z stays
        // different.
        Assert.Equal(XY(slot7), XY(run.Line("Main Camera ")));
        string seat = run.Line("PosHuman3 ");
        Assert.Contains("children=[khach 1-thanhnienaodo(Clone)]", seat);
        // The seated customer and the plate stay children of their seat and food points and sit
        // exactly on them after the move.
        Assert.Equal(Pos(seat), Pos(run.Line("khach 1-thanhnienaodo(Clone) ")));
        Assert.Contains("children=[ThitNuong(Clone)]", run.Line("PosDoAn3 "));
        Assert.Equal(Pos(run.Line("PosDoAn3 ")), Pos(run.Line("ThitNuong(Clone) ")));

        Assert.Contains("pos=" + Pos(slot7), run.Line("bantrangkhan(Clone) "));
        Assert.Contains("color=RGBA(1.000, 1.000, 1.000", run.Line("bantrangkhan(Clone) "));
        run.NoExceptions();
    }
}
