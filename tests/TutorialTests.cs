/*
 * Drives one scripted play session through PlayerRun with click, tap, drag, wait, stock and show
 * commands, then checks the text lines it records. Steps reads the CountHD value from every line
 * that starts with "Coin=", so the test can require that the tutorial counter moves one step per
 * stock answer. A second Run on the same PlayerRun then checks that the tutorial stays off once
 * SaveHD is set.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The tutorial (HuongDanGame, issue 12) played through from a new prefs file.</summary>
public class TutorialTests {
    /// <summary>
    /// Every name here is shown at the end of the first run, and every one must then report
    /// active=False.
    /// </summary>
    static readonly string[] Arrows = {
        "ArrowbtnShop", "ArrowbtnBep1", "ArrowbtnTable1", "ArrowbtnClickTable", "ArrowNhaNguyenLieu",
        "ArrowBtnThitTuoi", "ArrowBtnExitNL", "ArrowClickChefs", "ArrowClickTableEat",
        "PanelHuongDanNuongThit", "PanelHDFinishNuongThit", "PanelHDGoiMon",
    };

    /// <summary>CountHD of every `stock` answer, in order.</summary>
    static int[] Steps(PlayerRun run) {
        // Takes the text after the 8-character "CountHD=" prefix on each answer line, so a word
        // "CountHD=3" gives 3.
        return run.Lines.Where(l => l.StartsWith("Coin="))
            .Select(l => int.Parse(l.Split(' ').First(w => w.StartsWith("CountHD=")).Substring(8))).ToArray();
    }

    [Fact]
    public void NewPlayerFollowsTheArrowsToTheEndAndTheNextStartSkipsTheTutorial() {
        // T names the table clone whose OrderUI and Seats paths the later commands build on.
        const string T = "bantrangkhan(Clone)";
        var run = new PlayerRun().Run(new List<string> {
            "click btnPlay", "wait 1", "stock", "show ArrowbtnShop",
            "click btnShop", "wait 0.5", "stock", "show ArrowbtnBep1",
            "click btnPiceChef1", "wait 1", "stock", "show Main Camera",
            "wait 7.5", "show Main Camera", "show ArrowNhaNguyenLieu",
            "tap NhaNguyenLieu", "wait 0.5", "stock",
            "click btnNguyenLieu1", "wait 0.5", "stock",
            "click btnExitNguyenLieu", "wait 5", "stock",
            "tap bep1(Clone)/Click", "wait 0.5", "stock",
            "drag Button_thit bep1(Clone)/Slot1", "wait 0.5", "stock",
            "click btnShop", "wait 0.5", "stock",
            "click btnTable", "wait 0.5", "stock",
            "click btnPiceTable1", "wait 0.5", "stock",
            "wait 35", "stock",                                   // the customer walks in and sits
            "tap bep1(Clone)/Click", "wait 0.5", "stock",
            "drag Button_dia bep1(Clone)/Slot1", "wait 3", "stock", // plated food reaches the fridge
            "click " + T + "/OrderUI/btnOke", "wait 1", "stock",
            "drag " + T + "/OrderUI/btnShowoke " + T + "/Seats/DropDish", "wait 0.5", "stock",
            "wait 25", "stock",                                   // the waiter brings the plate
            "wait 16", "show " + T + "/OrderUI/btnShowcoin",      // the customer has eaten
            "click " + T + "/OrderUI/btnShowcoin", "wait 0.5", "stock",
        }.Concat(Arrows.Select(a => "show " + a)).ToArray());

        // The script has 18 stock commands, so the counter must read 0, 1, ..., 17 in that order.
        Assert.Equal(Enumerable.Range(0, 18).ToArray(), Steps(run));
        // Keeps only show answers, so the indexes follow the order of show commands in the script
        // and shown[5] is the btnShowcoin answer.
        string[] shown = run.Lines.Where(l => !l.StartsWith("Coin=") && l.Contains(" active=")).ToArray();
        Assert.StartsWith("ArrowbtnShop active=True", shown[0]);
        Assert.StartsWith("ArrowbtnBep1 active=True", shown[1]);
        Assert.StartsWith("Main Camera", shown[2]);
        Assert.Contains("pos=(7.99, -1.07, -10.00)", shown[2]);  // on slot 17, where station 1 stands
        Assert.Contains("pos=(10.80, 3.30, -10.00)", shown[3]); // then on the ingredient house
        Assert.StartsWith("ArrowNhaNguyenLieu active=True", shown[4]);
        Assert.Contains("scale=(0.10, 0.10, 0.00)", shown[5]);  // the coin button is up
        Assert.Equal(1, run.Stock("SaveHD"));
        foreach (string a in Arrows) Assert.StartsWith(a + " active=False", run.Line(a + " "));
        run.NoExceptions();

        // Reuses the same PlayerRun after the finished tutorial, so clicking btnShop must leave
        // the first arrow hidden and CountHD at 0.
        run.Run("click btnPlay", "wait 1", "click btnShop", "wait 1", "stock", "show ArrowbtnShop");
        Assert.Equal(1, run.Stock("SaveHD"));
        Assert.Equal(0, run.Stock("CountHD"));
        Assert.StartsWith("ArrowbtnShop active=False", run.Line("ArrowbtnShop"));
        run.NoExceptions();
    }
}
