/*
 * Drives the built player through PlayerRun command scripts and checks its text answers for the
 * menu, the in-game dialogs and Escape, the HUD and a level-up, camera drag and zoom, and the
 * passers-by and cars. Each test starts its own player process with a fresh prefs file and seed 1.
 * The test sends every command at once and reads the whole output afterwards. Shows gathers one
 * object's answers in command order, so tests index them as before-and-after snapshots. Dist,
 * Along and Near compare positions in x and y only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

/// <summary>Menu, dialogs, Escape, HUD and level-up (issue 6); camera, passers-by and cars (issue 13).</summary>
public class MenuTests {
    /// <summary>
    /// Prefs holding SaveHD=1, written as an integer entry. A run with no prefs goes through the
    /// tutorial and reports SaveHD=0, so tests that pass this start past it.
    /// </summary>
    static readonly Dictionary<string, object> NoTutorial = new Dictionary<string, object> { ["SaveHD"] = 1 };

    [Fact]
    public void PlayShowsTheGameScreen() {
        var run = new PlayerRun().Run("click btnPlay", "wait 1", "show GamePlay", "show Menu",
            "show BG", "show btnPlay", "show btnSetting", "show btnExit");
        Assert.Contains("active=False", run.Line("BG"));
        Assert.Contains("active=True", run.Line("GamePlay"));
        Assert.Contains("active=False", run.Line("Menu"));
        Assert.Contains("scale=(1.20, 1.20, 0.00) tag=Untagged sprite=btnPlay_last", run.Line("btnPlay"));
        // The trailing space after the sprite name keeps "btnSetting" from also matching
        // "btnSetting_last", the sprite the pressed Play button keeps above.
        Assert.Contains("scale=(1.00, 1.00, 0.00) tag=Untagged sprite=btnSetting ", run.Line("btnSetting"));
        Assert.Contains("scale=(1.00, 1.00, 0.00) tag=Untagged sprite=btnExit ", run.Line("btnExit"));
        run.NoExceptions();
    }

    [Fact]
    public void MenuSettingsAndExitDialogsReturnToTheMenuAndYesQuits() {
        var run = new PlayerRun(NoTutorial).Run(
            "click btnSetting", "show Setting", "show Menu", "show btnSetting",
            "click btnOke", "show Setting", "show Menu", "show btnSetting",
            "click btnExit", "show Exit", "show Menu", "show btnExit",
            "click btnNo", "show Exit", "show Menu", "show btnExit",
            "click btnExit", "click btnYes", "show Menu");
        // Each array holds that object's show answers in command order: index 0 is the state after
        // the first click, 1 after the next, and so on.
        string[] setting = Shows(run, "Setting"), menu = Shows(run, "Menu"), exit = Shows(run, "Exit");
        Assert.Contains("active=True", setting[0]);
        Assert.Contains("active=False", menu[0]);
        Assert.Contains("scale=(1.20, 1.20, 0.00) tag=Untagged sprite=btnSetting_last", Shows(run, "btnSetting")[0]);
        Assert.Contains("active=False", setting[1]);
        Assert.Contains("active=True", menu[1]);
        Assert.Contains("scale=(1.00, 1.00, 0.00) tag=Untagged sprite=btnSetting ", Shows(run, "btnSetting")[1]);
        Assert.Contains("active=True", exit[0]);
        Assert.Contains("active=False", menu[2]);
        Assert.Contains("scale=(1.20, 1.20, 0.00) tag=Untagged sprite=btnExit_last", Shows(run, "btnExit")[0]);
        Assert.Contains("active=False", exit[1]);
        Assert.Contains("active=True", menu[3]);
        Assert.Contains("scale=(1.00, 1.00, 0.00) tag=Untagged sprite=btnExit ", Shows(run, "btnExit")[1]);
        // Yes ends the program: the last command is never answered.
        Assert.Equal("quit", run.Lines.Last(l => l.Length > 0));
        // Five "show Menu" commands were sent but only four were answered, because the player quit
        // on Yes before the last one.
        Assert.Equal(4, menu.Length);
        run.NoExceptions();
    }

    [Fact]
    public void InGameSettingsAndEscapeReturnToTheGameAndWaitWhileTheShopIsOpen() {
        // Settings and Escape are each tried twice: first with the game running, then after the
        // shop has been open for 1 s. That makes setting[2] and exit[2] the answers given with the
        // shop up.
        var run = new PlayerRun(NoTutorial).Run("click btnPlay", "wait 0.5",
            "click btnSettinginGame", "show Setting", "click btnOke", "show Setting",
            "key Escape", "show Exit", "click btnNo", "show Exit", "show GamePlay", "show Menu",
            "click btnShop", "wait 1", "click btnSettinginGame", "key Escape", "wait 0.1",
            "show Setting", "show Exit");
        string[] setting = Shows(run, "Setting"), exit = Shows(run, "Exit");
        Assert.Contains("active=True", setting[0]);
        Assert.Contains("active=False", setting[1]);
        // Escape with no ad opens the exit dialog over the game; No goes back to the game.
        Assert.Contains("active=True", exit[0]);
        Assert.Contains("active=False", exit[1]);
        Assert.Contains("active=True", run.Line("GamePlay"));
        Assert.Contains("active=False", run.Line("Menu"));
        // With the shop open neither settings nor Escape do anything.
        Assert.Contains("active=False", setting[2]);
        Assert.Contains("active=False", exit[2]);
        // Ad calls are reported by name on standard error, as the level-up test's ShowFullNormal
        // check shows. This line checks that no ExitGame call was made during the run.
        Assert.DoesNotContain("quit", run.Lines);
        Assert.DoesNotContain("MyAdvertisement.ExitGame", run.Errors);
        run.NoExceptions();
    }

    [Fact]
    public void HudShowsTheSaveAndLevel25RisesWhenAPurchaseReachesItsTarget() {
        var run = new PlayerRun(new Dictionary<string, object> {
            ["SaveHD"] = 1, ["Level"] = 25, ["CountImageLevel"] = 248, ["Coin"] = 1500, ["Gem"] = 15, ["TuDoAn"] = 25
        }).Run("click btnPlay", "wait 0.5",
            "show txtCoin", "show txtGem", "show txtLevel", "show txtTulanh", "show imgtulanh",
            "show txtRangeLevel", "sounds",
            "click btnShop", "wait 1.5", "click btnPiceChef1", "wait 0.1", "sounds", "stock",
            "show txtLevel", "show txtRangeLevel", "show imgcountlevel");
        Assert.Contains("text=\"1500\"", Shows(run, "txtCoin")[0]);
        Assert.Contains("text=\"15\"", Shows(run, "txtGem")[0]);
        Assert.Contains("text=\"25\"", Shows(run, "txtLevel")[0]);
        // In C# source "\\" is one backslash, so the label reads 25\50. With TuDoAn at 25 the fill
        // below is 25 / 50 = 0.5.
        Assert.Contains("text=\"25\\50\"", run.Line("txtTulanh"));
        Assert.Contains("fill=0.5", run.Line("imgtulanh"));
        Assert.Contains("text=\"248\\250\"", Shows(run, "txtRangeLevel")[0]);
        // The purchase's +2 makes 250\250: fanfare, count back to 0, level 26, the ad call.
        Assert.Contains("Sound_2", run.Line("sounds:"));
        Assert.Equal(26, run.Stock("Level"));
        Assert.Equal(0, run.Stock("CountImageLevel"));
        Assert.Contains("text=\"26\"", Shows(run, "txtLevel")[1]);
        Assert.Contains("text=\"0\\250\"", Shows(run, "txtRangeLevel")[1]);
        // The trailing space keeps "fill=0" from matching a nonzero fill such as "fill=0.5".
        Assert.Contains("fill=0 ", run.Line("imgcountlevel"));
        Assert.Contains("MyAdvertisement.ShowFullNormal", run.Errors);
        run.NoExceptions();
    }

    [Fact]
    public void CameraPansWithTheDragStaysInItsBoundsAndZoomsOnADoubleTap() {
        var run = new PlayerRun(NoTutorial).Run("click btnPlay", "wait 0.5",
            "show PosTable7", "show PosTable12",
            "hold PosTable7", "move PosTable12", "release", "show Main Camera", "wait 0.5",
            // Dragging on and on runs into the size-2 box (y >= -2).
            "hold PosTable12", "move PosTable2", "release", "wait 0.5",
            "hold PosTable17", "move PosTable7", "release", "show Main Camera",
            "wait 0.5", "tap PosTable17", "tap PosTable17", "show Main Camera",
            "wait 0.5", "tap PosTable17", "tap PosTable17", "show Main Camera");
        string[] cam = Shows(run, "Main Camera");
        // The map point under the pointer stays under it: the camera moves by the pointer's move, reversed.
        float[] from = PlayerRun.Pos(run.Line("PosTable7")), to = PlayerRun.Pos(run.Line("PosTable12"));
        // The camera starts at (6, 0.55), the position the shop test reads before any pan. The
        // drag from PosTable7 to PosTable12 moves it by minus the pointer's move: a pointer move
        // of (+1, -2) would leave it at (5, 2.55).
        Near(new[] { 6f - (to[0] - from[0]), 0.55f - (to[1] - from[1]) }, PlayerRun.Pos(cam[0]));
        // After two more drags the same way, y stops at exactly -2, the lower edge of the size-2
        // box.
        Assert.Equal(-2f, PlayerRun.Pos(cam[1])[1]);
        // Double tap: size 4, and the camera is held inside the size-4 box (x <= 7.5, y >= -0.5).
        Assert.Contains("size=4", cam[2]);
        float[] c2 = PlayerRun.Pos(cam[2]);
        // The 1e-3 slack absorbs rounding in the printed two-decimal position.
        Assert.True(c2[0] <= 7.5f + 1e-3 && c2[1] >= -0.5f - 1e-3, cam[2]);
        Assert.Contains("size=2", cam[3]);
        run.NoExceptions();
    }

    [Fact]
    public void CameraHoldsStillUnderTheStationMenuAndDoesNotZoomWithTheStoreOpen() {
        var run = new PlayerRun(NoTutorial).Run("click btnPlay", "wait 0.5",
            "click btnShop", "wait 1.5", "click btnPiceChef1", "wait 2",
            "tap bep1(Clone)/Click", "wait 0.5", "show MenuThitNuong", "show Main Camera",
            "hold PosTable16", "move PosTable12", "release", "show Main Camera",
            // Closes the menu and zooms out, so that the ingredient house is on screen.
            "tap bep1(Clone)/Click", "wait 0.5", "tap PosTable12", "tap PosTable12", "wait 0.5",
            "tap NhaNguyenLieu", "wait 0.5", "show PanelNguyenLieu",
            "tap PosTable12", "tap PosTable12", "show Main Camera");
        string[] cam = Shows(run, "Main Camera");
        Assert.Contains("active=True", run.Line("MenuThitNuong"));
        // cam[0] is taken with the grill menu open and cam[1] after a drag from PosTable16 to
        // PosTable12. Equal positions mean the drag did not pan.
        Assert.Equal(PlayerRun.Pos(cam[0]), PlayerRun.Pos(cam[1]));
        Assert.Contains("active=True", run.Line("PanelNguyenLieu"));
        // The earlier double tap already set size 4. The double tap made with PanelNguyenLieu open
        // leaves it there instead of going back to size 2.
        Assert.Contains("size=4", cam[2]);
        run.NoExceptions();
    }

    [Fact]
    public void PassersByWalkTheirRoutesAndCarsLoop() {
        var run = new PlayerRun(NoTutorial).Run(
            "show posleft0", "show posleft3", "show posup1", "show posup2", "show posup3",
            "show posright0", "show posright1", "show posright2", "show AudiBegin", "show AudiFinish",
            "show LexusEnd", "show LexusBeginEnd",
            "wait 4", "show khach 10-bagia", "show khach 8-thanhnien", "show khach 1-thanhnienaodo", "show Audi",
            "wait 3", "show khach 4-cogai", "show Audi", "show Lexus",
            "wait 1.4", "show khach 4-cogai",
            "wait 1.1", "show khach 4-cogai", "show Lexus",
            "wait 5", "show Lexus", "wait 14", "show khach 4-cogai");
        // Reads a point by its name plus a space, so "posup1" cannot pick up a longer name that
        // starts the same way.
        Func<string, float[]> p = name => PlayerRun.Pos(run.Line(name + " "));
        // t = 4.02 s at 0.5 u/s: 2.01 u along each route.
        Near(Along(p("posleft3"), p("posleft0"), 2.01f), PlayerRun.Pos(Shows(run, "khach 10-bagia")[0]));
        // This walker's route runs posup1, posup2, posup3. The first leg's length is used up
        // before posup2, and the rest of the 2.01 u is measured along the second leg.
        Near(Along(p("posup2"), p("posup3"), 2.01f - Dist(p("posup1"), p("posup2"))), PlayerRun.Pos(Shows(run, "khach 8-thanhnien")[0]));
        Near(Along(p("posright0"), p("posright1"), 2.01f), PlayerRun.Pos(Shows(run, "khach 1-thanhnienaodo")[0]));
        // The Audi runs at 2 u/s to its finish, then starts again from its beginning.
        string[] audi = Shows(run, "Audi ");
        // 4.02 s at 2 u/s gives 8.04 u along the Audi's line.
        Near(Along(p("AudiBegin"), p("AudiFinish"), 8.04f), PlayerRun.Pos(audi[0]));
        Assert.True(Dist(p("AudiBegin"), PlayerRun.Pos(audi[1])) < 0.5f, audi[1]);
        // "khach 4-cogai" reaches posright[2] at about 6.5 s and stands there 2 s, then walks back.
        string[] girl = Shows(run, "khach 4-cogai");
        Near(p("posright2"), PlayerRun.Pos(girl[0]));
        // girl[0] at about 7 s and girl[1] at about 8.4 s both sit at posright2 while she stands
        // there. girl[2], at about 9.5 s, is more than 0.3 u away as she walks back.
        Near(p("posright2"), PlayerRun.Pos(girl[1]));
        Assert.True(Dist(p("posright2"), PlayerRun.Pos(girl[2])) > 0.3f, girl[2]);
        // Back at posright[0] (about 17 s) she pauses 2 s and walks out again: at posright[2] by 28.5 s.
        Near(p("posright2"), PlayerRun.Pos(girl[3]));
        // The Lexus parks at posend (3.75 s), 5 s later restarts from posbeginend (8.75 s) and
        // drives on at 2 u/s: 1.5 u along at 9.5 s, parked at posend again by 14.5 s.
        string[] lexus = Shows(run, "Lexus ");
        Near(p("LexusEnd"), PlayerRun.Pos(lexus[0]));
        float d = Dist(p("LexusBeginEnd"), PlayerRun.Pos(lexus[1]));
        Assert.True(d > 1f && d < 2f, lexus[1]);
        Near(p("LexusEnd"), PlayerRun.Pos(lexus[2]));
        run.NoExceptions();
    }

    /// <summary>Every `show` answer for the object, in order.</summary>
    static string[] Shows(PlayerRun run, string name) {
        // Show answers start with the object's name followed by " active=", so this full prefix
        // keeps out names that extend this one, such as AudiBegin for Audi. A name passed with its
        // own trailing space gets no second space.
        string start = name.EndsWith(" ") ? name + "active=" : name + " active=";
        return run.All(start);
    }

    /// <summary>
    /// Distance in the x-y plane only; any z value is ignored.
    /// </summary>
    static float Dist(float[] a, float[] b) { return (float)Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1])); }

    /// <summary>
    /// Gives the point d units from `from` toward `to` by scaling the direction by d / l; a d
    /// longer than the segment runs past `to`. For (0, 0) to (3, 4) and d = 2.01: l = 5, giving
    /// (1.206, 1.608).
    /// </summary>
    static float[] Along(float[] from, float[] to, float d) {
        float l = Dist(from, to);
        return new[] { from[0] + (to[0] - from[0]) * d / l, from[1] + (to[1] - from[1]) * d / l };
    }

    /// <summary>
    /// Positions count as equal within 0.03 units in x and y; the message prints both points when
    /// they are not.
    /// </summary>
    static void Near(float[] expected, float[] actual) {
        Assert.True(Dist(expected, actual) < 0.03f, "expected (" + expected[0] + ", " + expected[1] + ") got (" + actual[0] + ", " + actual[1] + ")");
    }
}
