// Small working replacement for the iTween tweening plug-in: Hash, MoveTo (position or path, time
// or speed, delay, easetype), ScaleTo, PunchScale and ColorTo (alpha). A tween begins on the frame
// after the call, runs frame by frame and ends exactly on its target. A tween issued again with
// the same arguments while the same one runs is dropped; one of the same kind with other arguments
// replaces it. Tweens pause while their object is inactive and die with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class iTween {
    sealed class Tween {
        public GameObject target;
        public string kind;
        public Hashtable args;
        public int issuedFrame;
        public float clock, delay, time;
        public bool begun;
        public Vector3 from;
        public Vector3[] points;
        public float[] alphaFrom;
        public SpriteRenderer[] renderers;
    }

    static readonly List<Tween> tweens = new List<Tween>();
    static bool hooked;

    /// <summary>
    /// An odd trailing argument is dropped silently here; iTween's own Hash logs an error and
    /// returns null when the count of arguments is odd.
    /// </summary>
    public static Hashtable Hash(params object[] args) {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
    public static void PunchScale(GameObject target, Hashtable args) { Add(target, "punch", args); }
    public static void ColorTo(GameObject target, Hashtable args) { Add(target, "color", args); }

    static void Add(GameObject target, string kind, Hashtable args) {
        if (target == null) return;
        if (!hooked) { UnityHost.AddFrameHook(Tick); hooked = true; }
        Tween running = tweens.FirstOrDefault(t => ReferenceEquals(t.target, target) && t.kind == kind);
        if (running != null) {
            if (SameArgs(running.args, args)) return;
            tweens.Remove(running);
        }
        tweens.Add(new Tween {
            target = target, kind = kind, args = args, issuedFrame = Time.frameCount,
            delay = Number(args, "delay", 0f), time = Number(args, "time", 1f)
        });
    }

    static bool SameArgs(Hashtable a, Hashtable b) {
        if (a.Count != b.Count) return false;
        foreach (DictionaryEntry e in a)
            if (!b.ContainsKey(e.Key) || !Equals(e.Value, b[e.Key])) return false;
        return true;
    }

    static float Number(Hashtable args, string key, float fallback) {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    static Vector3 Point(object value) {
        return value is Transform t ? t.position : (Vector3)value;
    }

    static void Tick() {
        foreach (Tween t in tweens.ToArray()) {
            if (t.target == null) { tweens.Remove(t); continue; }
            if (t.issuedFrame == Time.frameCount || !t.target.activeInHierarchy) continue;
            t.clock += Time.deltaTime;
            if (t.clock < t.delay - 1e-4f) continue;
            if (!t.begun) Begin(t);
            float f = t.time <= 0f ? 1f : Mathf.Clamp01((t.clock - t.delay) / t.time);
            Apply(t, Ease(t.args, f));
            if (f >= 1f) tweens.Remove(t);
        }
    }

    static void Begin(Tween t) {
        t.begun = true;
        Transform tr = t.target.transform;
        switch (t.kind) {
            case "move":
                t.from = tr.position;
                var pts = new List<Vector3> { tr.position };
                if (t.args.ContainsKey("path")) {
                    foreach (object p in (IEnumerable)t.args["path"]) pts.Add(Point(p));
                } else {
                    pts.Add(Point(t.args["position"]));
                }
                t.points = pts.ToArray();
                if (t.args.ContainsKey("speed")) {
                    float length = 0;
                    for (int i = 1; i < t.points.Length; i++) length += Vector3.Distance(t.points[i - 1], t.points[i]);
                    t.time = length / Number(t.args, "speed", 1f);
                }
                break;
            case "scale":
                t.from = tr.localScale;
                break;
            case "punch":
                t.from = tr.localScale;
                break;
            case "color":
                t.renderers = t.target.GetComponentsInChildren<SpriteRenderer>();
                t.alphaFrom = t.renderers.Select(r => r.color.a).ToArray();
                break;
        }
    }

    /// <summary>
    /// Only linear and easeOutQuad get their own curves in this stub, and any other name, or no
    /// easetype at all, gets the easeOutExpo curve. iTween has a separate curve for each of its
    /// named ease types.
    /// </summary>
    static float Ease(Hashtable args, float f) {
        string ease = args.ContainsKey("easetype") ? args["easetype"].ToString() : "easeOutExpo";
        if (f >= 1f) return 1f;
        switch (ease) {
            case "linear": return f;
            case "easeOutQuad": return -f * (f - 2f);
            default: return 1f - (float)Math.Pow(2, -10 * f);
        }
    }

    static void Apply(Tween t, float f) {
        Transform tr = t.target.transform;
        switch (t.kind) {
            case "move":
                tr.position = f >= 1f ? t.points[t.points.Length - 1] : AlongPath(t.points, f);
                break;
            case "scale": {
                Vector3 to = t.args["scale"] is Transform s ? s.localScale : (Vector3)t.args["scale"];
                tr.localScale = f >= 1f ? to : Vector3.Lerp(t.from, to, f);
                break;
            }
            case "punch": {
                Vector3 amount = (Vector3)t.args["amount"];
                tr.localScale = f >= 1f ? t.from : t.from + amount * ((float)Math.Sin(f * Math.PI * 4) * (1f - f));
                break;
            }
            case "color": {
                float a = Number(t.args, "a", 1f);
                for (int i = 0; i < t.renderers.Length; i++) {
                    if (t.renderers[i] == null) continue;
                    Color c = t.renderers[i].color;
                    c.a = f >= 1f ? a : t.alphaFrom[i] + (a - t.alphaFrom[i]) * f;
                    t.renderers[i].color = c;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Moves along straight segments between the points at a constant speed. iTween's path moves
    /// follow a curve through the points instead.
    /// </summary>
    static Vector3 AlongPath(Vector3[] pts, float f) {
        float total = 0;
        for (int i = 1; i < pts.Length; i++) total += Vector3.Distance(pts[i - 1], pts[i]);
        float left = total * f;
        for (int i = 1; i < pts.Length; i++) {
            float seg = Vector3.Distance(pts[i - 1], pts[i]);
            if (left <= seg && seg > 0) return Vector3.Lerp(pts[i - 1], pts[i], left / seg);
            left -= seg;
        }
        return pts[pts.Length - 1];
    }
}
