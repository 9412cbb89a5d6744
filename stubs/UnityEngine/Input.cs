// Stand-in for the Unity engine (UnityEngine): Input set by the host each frame, and PlayerPrefs
// kept in a file whose path the host sets. Not Unity's code; see README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine {
    /// <summary>
    /// Imitates Unity's Input and PlayerPrefs: the host feeds mouse and key state, BeginFrame turns
    /// it into this frame's edges, and PlayerPrefs keeps typed values in a tab-separated text file.
    /// KeyCode has only Escape and Space, and no touch is ever reported.
    /// </summary>
    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public static class Input {
        static Vector2 mouse;
        static bool held, wasHeld, down, up;
        static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        internal static void Reset() { mouse = Vector2.zero; held = wasHeld = down = up = false; pendingKeys.Clear(); keysDown.Clear(); }
        internal static void SetMouse(Vector2 pixels, bool isHeld) { mouse = pixels; held = isHeld; }
        internal static void Press(KeyCode key) { pendingKeys.Add(key); }
        internal static void BeginFrame() {
            down = held && !wasHeld;
            up = !held && wasHeld;
            wasHeld = held;
            keysDown.Clear();
            keysDown.UnionWith(pendingKeys);
            pendingKeys.Clear();
        }

        public static Vector3 mousePosition { get { return new Vector3(mouse.x, mouse.y, 0); } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        /// <summary>
        /// Only button 0 is modelled. Buttons 1 and 2 always read false here, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        /// <summary>
        /// Returns the same as GetKeyDown, so a key reads held only in the frame after Press.
        /// Unity's GetKey stays true every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) { return keysDown.Contains(key); }
        public static int touchCount { get { return 0; } }
    }

    /// <summary>Typed int/float/string values, read from the file on first use and written by Save.</summary>
    public static class PlayerPrefs {
        static Dictionary<string, object> values;
        static bool dirty;
        static string path = "playerprefs.txt";

        /// <summary>The file the values live in (host side; set before the game's types are touched).</summary>
        public static string FilePath {
            get { return path; }
            set { path = value; values = null; }
        }

        static Dictionary<string, object> Values {
            get {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path)) {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Unescape(p[1]);
                        if (p[0] == "i") values[key] = int.Parse(p[2], CultureInfo.InvariantCulture);
                        else if (p[0] == "f") values[key] = float.Parse(p[2], CultureInfo.InvariantCulture);
                        else values[key] = Unescape(p[2]);
                    }
                return values;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        static void Set(string key, object value) {
            if (Values.TryGetValue(key, out object old) && old.Equals(value)) return;
            Values[key] = value;
            dirty = true;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        /// <summary>Unity's store holds no null strings: a missing key with a null default reads "".</summary>
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue ?? ""; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) dirty = true; }
        public static void DeleteAll() { Values.Clear(); dirty = true; }

        /// <summary>
        /// Unity also writes preferences when the application quits; here nothing reaches the file
        /// unless Save is called.
        /// </summary>
        public static void Save() {
            if (!dirty) return;
            var sb = new StringBuilder();
            foreach (var pair in Values) {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string text = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture)
                    : pair.Value is int i ? i.ToString(CultureInfo.InvariantCulture) : Escape((string)pair.Value);
                sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(text).Append('\n');
            }
            File.WriteAllText(path, sb.ToString());
            dirty = false;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        static string Unescape(string s) {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++) {
                if (s[i] == '\\' && i + 1 < s.Length) {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
                } else sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }
}
