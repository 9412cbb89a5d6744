/*
 * Runs the game without a window by turning typed commands into input. Main reads the options,
 * points PlayerPrefs at a file, seeds Random, builds and loads the scene and runs one frame. It
 * then reads one command per line from standard input. Run dispatches each command, turns it into
 * UnityHost mouse or key state followed by frame steps, and prints a one-line answer (slots prints
 * one line per slot). The pointer position and button state sit in the static mouse and held
 * fields, which Press, Glide and Drag share. Each command therefore starts where the last one left
 * the pointer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part. Builds the scene, loads it, then reads typed commands that stand
/// for the mouse and keyboard, one a line, and runs the fixed frame loop between them.
/// Usage: dotnet run --project player -- [--prefs FILE] [--seed N]
/// </summary>
public static class Program {
    /// <summary>
    /// Glide divides this by Time.FrameLength and rounds the result to get its number of frames.
    /// </summary>
    const float MoveSeconds = 0.5f;
    static Vector2 mouse = new Vector2(UnityHost.ScreenWidth / 2f, UnityHost.ScreenHeight / 2f);
    /// <summary>
    /// Persists across commands, so a move after hold travels with the button down until release.
    /// </summary>
    static bool held;

    public static int Main(string[] args) {
        string prefs = "playerprefs.txt";
        int seed = 0;
        // Each option needs a following value: a trailing option without one and unknown words are
        // skipped, and ++i consumes the value.
        for (int i = 0; i + 1 < args.Length; i++) {
            if (args[i] == "--prefs") prefs = args[++i];
            else if (args[i] == "--seed") seed = int.Parse(args[++i], CultureInfo.InvariantCulture);
        }
        // Before any game type is touched: ManagerSave and HuongDanGame read PlayerPrefs in their
        // static initialisers.
        PlayerPrefs.FilePath = prefs;
        // The game's log is written in blocks: some scripts print every frame.
        var log = new System.IO.StreamWriter(Console.OpenStandardError()) { AutoFlush = false };
        // The game log is buffered and only appears when flushed, which happens after each command
        // and at exit.
        Console.SetError(log);
        // The seed defaults to 0, so the same command script replays the same random choices.
        UnityEngine.Random.InitState(seed);
        Scene.Build();
        UnityHost.LoadScene();
        // The first frame runs before the user can act (the scripts wire their buttons in Start).
        UnityHost.Step();

        string line;
        // QuitRequested is checked before each read, so the loop also stops when the game asks to
        // quit, not only at end of input or on "quit".
        while (!UnityHost.QuitRequested && (line = Console.ReadLine()) != null) {
            line = line.Trim();
            // Blank lines and lines starting with # are script comments.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            if (line == "quit") break;
            try {
                Console.WriteLine(Run(line));
            } catch (Exception e) {
                Console.WriteLine("error: " + e.Message);
            }
            log.Flush();
            Console.Out.Flush();
        }
        // "quit" is printed only when the game itself asked to quit, not for the quit command or
        // end of input.
        if (UnityHost.QuitRequested) Console.WriteLine("quit");
        log.Flush();
        return 0;
    }

    static string Run(string line) {
        // The line is split at the first space only: "drag Button_thit PosTable3" gives the
        // command "drag" and rest "Button_thit PosTable3".
        string[] words = line.Split(new[] { ' ' }, 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0]) {
            case "wait":
                UnityHost.Run(Seconds(rest));
                return "t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture);
            case "click": {
                GameObject go = Need(rest);
                Button button = go.GetComponent<Button>();
                // Click bypasses the pointer and invokes onClick directly, but only for an active,
                // enabled, interactable button of nonzero scale. One frame then runs so the
                // handlers' effects show.
                if (button == null || !go.activeInHierarchy || !button.enabled || !button.interactable || !Visible(go))
                    return "error: " + rest + " is not an active button";
                button.onClick.Invoke();
                UnityHost.Step();
                return "clicked " + rest;
            }
            case "tap": {
                // A tap presses at the object for one frame and releases for the next.
                mouse = OnScreen(Need(rest));
                Press(true);
                UnityHost.Step();
                Press(false);
                UnityHost.Step();
                return "tapped " + rest;
            }
            case "hold": {
                string[] p = rest.Split(' ');
                mouse = OnScreen(Need(p[0]));
                Press(true);
                // The button stays down afterwards (one frame by default) until a release command.
                UnityHost.Run(p.Length > 1 ? Seconds(p[1]) : Time.FrameLength);
                return "holding " + p[0];
            }
            case "move": {
                Vector2 to = OnScreen(Need(rest));
                // Move keeps the current button state, so after hold it drags whatever is under
                // the pointer.
                Glide(to, null);
                return "moved to " + rest;
            }
            case "release":
                Press(false);
                UnityHost.Step();
                return "released";
            case "drag": {
                string[] p = rest.Split(' ');
                if (p.Length != 2) return "error: drag UI TARGET";
                // Need throws for an unknown name, and Main prints that as an error line.
                return Drag(Need(p[0]), Need(p[1]));
            }
            case "key":
                // Names must match KeyCode members exactly; TryParse here is case-sensitive.
                if (!Enum.TryParse(rest, out KeyCode key)) return "error: unknown key " + rest;
                UnityHost.PressKey(key);
                UnityHost.Step();
                return "pressed " + rest;
            case "show":
                return Show(Need(rest));
            case "stock":
                return Stock();
            case "slots":
                return Slots();
            case "sounds": {
                // Lists only the sounds since the previous sounds command, because the list is
                // then cleared.
                string played = string.Join(" ", UnityHost.SoundsPlayed);
                UnityHost.SoundsPlayed.Clear();
                return "sounds: " + played;
            }
            default:
                return "error: unknown command " + words[0];
        }
    }

    static float Seconds(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>Screen pixels of a world object the mouse can reach: the pointer stays on the screen.</summary>
    static Vector2 OnScreen(GameObject go) {
        Vector2 p = ScreenPoint(go);
        // Edges count as on screen. A point outside throws, and the command reports the error.
        if (p.x < 0 || p.y < 0 || p.x > UnityHost.ScreenWidth || p.y > UnityHost.ScreenHeight)
            throw new ArgumentException(go.name + " is off screen");
        return p;
    }

    static GameObject Need(string name) {
        GameObject go = UnityHost.Find(name);
        if (go == null) throw new ArgumentException("no object " + name);
        return go;
    }

    static void Press(bool down) {
        held = down;
        UnityHost.SetMouse(mouse, held);
    }

    /// <summary>Screen pixels of an object: UI under a Canvas sits at pixel positions, world objects
    /// go through the camera (the centre of their collider when they have one).</summary>
    static Vector2 ScreenPoint(GameObject go) {
        // UI under a Canvas already sits at pixel positions, so no camera conversion is done.
        if (go.GetComponentInParent<Canvas>() != null) return go.transform.position;
        Vector3 world = go.transform.position;
        Collider2D col = go.GetComponent<Collider2D>();
        if (col != null) {
            Vector3 s = go.transform.lossyScale;
            // The collider offset is scaled but not rotated: an offset of (0, 0.2) at scale 2
            // moves the point 0.4 up.
            world += new Vector3(col.offset.x * s.x, col.offset.y * s.y, 0);
        }
        return Camera.main.WorldToScreenPoint(world);
    }

    /// <summary>Moves the mouse in steps over 0.5 s, calling perFrame after each step.</summary>
    static void Glide(Vector2 to, Action perFrame) {
        Vector2 from = mouse;
        // If this rounds to 0, the loop never runs and the pointer stays where it was.
        int frames = (int)Math.Round(MoveSeconds / Time.FrameLength);
        for (int i = 1; i <= frames && !UnityHost.QuitRequested; i++) {
            // Counting from 1 to frames makes the last step land exactly on the target; with 30
            // frames, step 15 is halfway.
            mouse = from + (to - from) * ((float)i / frames);
            UnityHost.SetMouse(mouse, held);
            perFrame?.Invoke();
            UnityHost.Step();
        }
    }

    static string Drag(GameObject ui, GameObject target) {
        if (!ui.activeInHierarchy || !Visible(ui)) return "error: " + ui.name + " is not shown";
        // The dragged UI gets no off-screen check, unlike the target.
        mouse = ScreenPoint(ui);
        Press(true);
        UnityHost.Step();
        // pressPosition stays at the start point, while position is updated every frame.
        var data = new PointerEventData { position = mouse, pressPosition = mouse };
        // Handlers are called directly rather than through an event system. Each call is wrapped,
        // so one that throws doesn't stop the rest or the drag.
        foreach (IBeginDragHandler h in ui.GetComponents<IBeginDragHandler>()) Handle(() => h.OnBeginDrag(data));
        Glide(OnScreen(target), () => {
            data.position = mouse;
            // A handler may destroy or hide the item mid-drag; after that, OnDrag is no longer
            // sent.
            if (ui != null && ui.activeInHierarchy)
                foreach (IDragHandler h in ui.GetComponents<IDragHandler>()) Handle(() => h.OnDrag(data));
        });
        // OnEndDrag is skipped if the item is gone, but the button is still released.
        if (ui != null && ui.activeInHierarchy)
            foreach (IEndDragHandler h in ui.GetComponents<IEndDragHandler>()) Handle(() => h.OnEndDrag(data));
        Press(false);
        UnityHost.Step();
        return "dragged " + ui.name + " to " + target.name;
    }

    /// <summary>A UI object scaled to zero along the way has no area a user could press.</summary>
    static bool Visible(GameObject go) {
        Vector3 s = go.transform.lossyScale;
        // Only x and y are checked; z scale doesn't matter.
        return s.x != 0f && s.y != 0f;
    }

    static void Handle(Action handler) {
        // Exceptions go to the game log, not to the command answers.
        try { handler(); } catch (Exception e) { Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
    }

    static string Show(GameObject go) {
        var parts = new List<string> {
            go.name,
            "active=" + go.activeSelf + (go.activeInHierarchy == go.activeSelf ? "" : "(hidden)"),
            "pos=" + go.transform.position,
            "scale=" + go.transform.localScale,
            "tag=" + go.tag
        };
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        Image img = go.GetComponent<Image>();
        if (sr != null) parts.Add("sprite=" + Named(sr.sprite) + " color=" + sr.color + " order=" + sr.sortingOrder);
        if (img != null) parts.Add("sprite=" + Named(img.sprite) + " fill=" + img.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
        Text text = go.GetComponent<Text>();
        if (text != null) parts.Add("text=\"" + text.text + "\"");
        Camera cam = go.GetComponent<Camera>();
        if (cam != null) parts.Add("size=" + cam.orthographicSize.ToString(CultureInfo.InvariantCulture));
        var children = new List<string>();
        for (int i = 0; i < go.transform.childCount; i++) children.Add(go.transform.GetChild(i).name);
        parts.Add("children=[" + string.Join(", ", children) + "]");
        return string.Join(" ", parts);
    }

    static string Named(UnityEngine.Object o) { return o == null ? "-" : o.name; }

    static string Stock() {
        var v = new List<string> {
            "Coin=" + ManagerSave.Coin, "Gem=" + ManagerSave.Gem, "Level=" + ManagerSave.Level,
            "CountImageLevel=" + ManagerSave.CountImageLevel, "RangeLevel=" + ManagerSave.RangeLevel,
            "TuDoAn=" + ManagerSave.TuDoAn,
            "MonAn1=" + ManagerSave.MonAn1, "MonAn2=" + ManagerSave.MonAn2, "MonAn3=" + ManagerSave.MonAn3,
            "MonAn4=" + ManagerSave.MonAn4, "MonAn5=" + ManagerSave.MonAn5, "MonAn6=" + ManagerSave.MonAn6,
            "MonAn7=" + ManagerSave.MonAn7,
            "NguyenLieu1=" + ManagerSave.NguyenLieu1, "NguyenLieu2=" + ManagerSave.NguyenLieu2,
            "NguyenLieu3=" + ManagerSave.NguyenLieu3, "NguyenLieu4=" + ManagerSave.NguyenLieu4,
            "NguyenLieu5=" + ManagerSave.NguyenLieu5, "NguyenLieu6=" + ManagerSave.NguyenLieu6,
            "NguyenLieu7=" + ManagerSave.NguyenLieu7,
            "CountHD=" + HuongDanGame.CountHD, "SaveHD=" + HuongDanGame.SaveHD
        };
        return string.Join(" ", v);
    }

    static string Slots() {
        Transform[] slots = MangerPosTable.mang.PosTable;
        var lines = new List<string>();
        for (int i = 0; i < slots.Length; i++) {
            GameObject obj = slots[i].GetComponent<CheckPosTableNull>().obj;
            // A slot holding no object shows "-".
            lines.Add("slot " + i + " " + slots[i].position + " " + (obj == null ? "-" : obj.name));
        }
        return string.Join("\n", lines);
    }
}
