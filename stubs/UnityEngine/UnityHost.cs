// Stand-in for the Unity engine's player loop (host side, not a Unity API): the scene, the
// messages found by name, the fixed 0.02 s frame, coroutines, invokes, destruction, physics and
// the mouse messages. The program in player/ drives it. Not Unity's code; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class UnityHost {
        public const int ScreenWidth = 1280, ScreenHeight = 800;
        const float Epsilon = 1e-4f;

        internal sealed class PendingInvoke {
            internal string method;
            internal float at;
            internal float repeat;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Collider2D> colliders = new List<Collider2D>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> toDestroyLater = new List<KeyValuePair<float, Object>>();
        static readonly List<Action> frameHooks = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static Dictionary<(int, int), (Collider2D, Collider2D)> contacts = new Dictionary<(int, int), (Collider2D, Collider2D)>();
        static int colliderSeq;
        static GameObject pressed;
        static Collider2D hovered;

        /// <summary>True once LoadScene ran: from then on objects get their messages.</summary>
        public static bool Loaded { get; private set; }
        /// <summary>Set by Application.Quit; the host ends the run after the frame.</summary>
        public static bool QuitRequested { get; set; }
        /// <summary>Names of the clips AudioSource played, in order.</summary>
        public static readonly List<string> SoundsPlayed = new List<string>();

        /// <summary>Forgets the whole scene, time, input and prefs (for tests that run in-process).</summary>
        public static void Reset() {
            objects.Clear(); colliders.Clear(); toDestroy.Clear(); toDestroyLater.Clear();
            contacts.Clear(); SoundsPlayed.Clear();
            pressed = null; hovered = null; Loaded = false; QuitRequested = false;
            Time.frameCount = 0;
            Input.Reset();
        }

        /// <summary>Turns a built object and its children into a template kept out of the scene.</summary>
        public static void MakePrefab(GameObject root) { SetPrefab(root, true); }

        /// <summary>Every object in the scene (not templates, not destroyed), in creation order.</summary>
        public static IEnumerable<GameObject> SceneObjects() {
            return objects.Where(g => !g.isPrefab && !g.destroyed).ToList();
        }

        /// <summary>An object by name, or by a path Parent/Child whose first part is any object of
        /// that name (an active one first).</summary>
        public static GameObject Find(string path) {
            string[] parts = path.Split('/');
            // Inactive objects still match here, after the active ones, whereas GameObject.Find in
            // Unity returns only active objects.
            var firsts = SceneObjects().Where(g => g.name == parts[0]).OrderBy(g => g.activeInHierarchy ? 0 : 1);
            foreach (GameObject first in firsts) {
                Transform t = first.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                if (t != null) return t.gameObject;
            }
            return null;
        }

        /// <summary>Runs Awake, then OnEnable, of every behaviour on an active object of the scene.</summary>
        public static void LoadScene() {
            Loaded = true;
            foreach (GameObject g in SceneObjects())
                if (g.activeInHierarchy) WakeObject(g);
        }

        /// <summary>Runs one frame of 0.02 s.</summary>
        public static void Step() {
            Input.BeginFrame();
            RunStarts();
            Physics();
            MouseMessages();
            RunStarts();
            // No FixedUpdate message is sent in the frame, unlike Unity, which calls FixedUpdate
            // on each physics step.
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (mb.started && mb.isActiveAndEnabled) Call(mb, "Update");
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (mb.started && mb.isActiveAndEnabled) Call(mb, "LateUpdate");
            foreach (Action hook in frameHooks.ToArray()) Guard(hook);
            RunInvokes();
            // Coroutines resume here after LateUpdate and the invokes, while Unity resumes those
            // waiting on null or WaitForSeconds after Update and before LateUpdate.
            RunCoroutines();
            for (int i = toDestroyLater.Count - 1; i >= 0; i--)
                if (toDestroyLater[i].Key <= Time.time + Epsilon) { toDestroy.Add(toDestroyLater[i].Value); toDestroyLater.RemoveAt(i); }
            foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            Time.frameCount++;
        }

        public static void Run(float seconds) {
            int frames = (int)Math.Round(seconds / Time.FrameLength);
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        /// <summary>Sets the mouse for the next frames: screen pixels and whether the left button is held.</summary>
        public static void SetMouse(Vector2 pixels, bool held) { Input.SetMouse(pixels, held); }
        /// <summary>Presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key) { Input.Press(key); }

        /// <summary>Called once a frame, after Update (plug-ins such as the tweening one).</summary>
        public static void AddFrameHook(Action hook) { frameHooks.Add(hook); }

        // ---- registry -------------------------------------------------------------------------

        internal static void Register(GameObject g) { objects.Add(g); }
        internal static GameObject CreateDetached(string name) { return new GameObject(name); }

        internal static void SetPrefab(GameObject root, bool value) {
            foreach (GameObject g in root.tf.Subtree()) g.isPrefab = value;
        }

        internal static void ComponentAdded(Component c) {
            if (c is Collider2D col) col.seq = ++colliderSeq;
            if (c is MonoBehaviour mb && Loaded && !c.go.isPrefab && c.go.activeInHierarchy) {
                mb.awoken = true;
                Call(mb, "Awake");
                if (mb.enabled) Call(mb, "OnEnable");
            }
        }

        internal static void Instantiated(GameObject root) {
            foreach (GameObject g in root.tf.Subtree())
                foreach (Component c in g.components)
                    if (c is Collider2D col) col.seq = ++colliderSeq;
            if (Loaded && !root.isPrefab && root.activeInHierarchy) WakeSubtree(root);
        }

        static IEnumerable<MonoBehaviour> LiveBehaviours() {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray()) {
                if (g.isPrefab || g.destroyed) continue;
                foreach (Component c in g.components)
                    if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
            }
            return list;
        }

        internal static IEnumerable<Collider2D> LiveColliders() {
            foreach (GameObject g in objects.ToArray()) {
                if (g.isPrefab || g.destroyed || !g.activeInHierarchy) continue;
                foreach (Component c in g.components)
                    if (c is Collider2D col && col.enabled && !col.destroyed) yield return col;
            }
        }

        // ---- activation -----------------------------------------------------------------------

        static void WakeObject(GameObject g) {
            g.activatedAt = Time.time;
            foreach (Component c in g.components.ToArray()) {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (mb.enabled && g.activeInHierarchy) Call(mb, "OnEnable");
            }
        }

        static void WakeSubtree(GameObject root) {
            foreach (GameObject g in root.tf.Subtree())
                if (g.activeInHierarchy && !g.destroyed) WakeObject(g);
        }

        static void SleepSubtree(GameObject g) {
            foreach (Component c in g.components.ToArray()) {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                mb.StopAllCoroutines();
            }
            foreach (Transform child in g.tf.children.ToArray())
                if (child.gameObject.activeFlag) SleepSubtree(child.gameObject);
        }

        internal static void ActiveChanged(GameObject g, bool before) {
            if (!Loaded || g.isPrefab || g.destroyed) return;
            bool after = g.activeInHierarchy;
            if (before == after) return;
            if (after) WakeSubtree(g); else SleepSubtree(g);
        }

        internal static void EnabledChanged(MonoBehaviour mb) {
            if (!Loaded || mb.go == null || mb.go.isPrefab || !mb.go.activeInHierarchy || !mb.awoken) return;
            Call(mb, mb.enabled ? "OnEnable" : "OnDisable");
        }

        static void RunStarts() {
            foreach (MonoBehaviour mb in LiveBehaviours()) {
                if (mb.started || !mb.awoken || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                Call(mb, "Start");
            }
        }

        // ---- messages -------------------------------------------------------------------------

        static MethodInfo Method(Type type, string name) {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == name && x.GetParameters().Length <= 1)
                     .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a message method by name; an exception is logged and the game goes on.</summary>
        internal static object Call(MonoBehaviour mb, string name, bool wantResult = false, object arg = null) {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return null;
            try {
                object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
                object result = m.Invoke(mb, args);
                if (!wantResult && result is IEnumerator routine && mb.gameObject.activeInHierarchy) mb.StartCoroutine(routine);
                return result;
            } catch (TargetInvocationException e) {
                LogException(e.InnerException ?? e);
            }
            return null;
        }

        internal static void Send(GameObject g, string name, object arg = null) {
            if (g == null) return;
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled) Call(mb, name, false, arg);
        }

        internal static void LogException(Exception e) {
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void Guard(Action action) {
            try { action(); } catch (Exception e) { LogException(e); }
        }

        // ---- coroutines and invokes -----------------------------------------------------------

        internal static void Advance(MonoBehaviour mb, Coroutine co) {
            try {
                if (co.done || !co.routine.MoveNext()) {
                    co.done = true;
                    mb.coroutines.Remove(co);
                    return;
                }
            } catch (Exception e) {
                co.done = true;
                mb.coroutines.Remove(co);
                LogException(e);
                return;
            }
            co.resumeFrame = Time.frameCount + 1;
            co.resumeAt = Time.time;
            co.waitingFor = null;
            // A yielded value of any other type resumes on the next frame, whereas Unity resumes
            // WaitForEndOfFrame later in the same frame.
            switch (co.routine.Current) {
                case WaitForSeconds w: co.resumeAt = Time.time + w.seconds; break;
                case Coroutine inner: co.waitingFor = inner; break;
                case IEnumerator nested: co.waitingFor = mb.StartCoroutine(nested); break;
            }
        }

        static void RunCoroutines() {
            foreach (MonoBehaviour mb in LiveBehaviours()) {
                foreach (Coroutine co in mb.coroutines.ToArray()) {
                    if (co.done || co.resumeFrame > Time.frameCount || Time.time + Epsilon < co.resumeAt) continue;
                    if (co.waitingFor != null && !co.waitingFor.done) continue;
                    if (mb.destroyed || !mb.go.activeInHierarchy) break;
                    Advance(mb, co);
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float repeat) {
            mb.invokes.Add(new PendingInvoke { method = method, at = Time.time + delay, repeat = repeat });
        }

        static void RunInvokes() {
            foreach (MonoBehaviour mb in LiveBehaviours()) {
                foreach (PendingInvoke inv in mb.invokes.ToArray()) {
                    if (Time.time + Epsilon < inv.at || !mb.invokes.Contains(inv)) continue;
                    if (inv.repeat < 0) mb.invokes.Remove(inv);
                    else inv.at += Math.Max(inv.repeat, Time.FrameLength);
                    Call(mb, inv.method);
                    if (mb.destroyed) break;
                }
            }
        }

        // ---- destruction ----------------------------------------------------------------------

        internal static void MarkDestroy(Object o, float delay) {
            if (o == null) return;
            if (delay > 0) toDestroyLater.Add(new KeyValuePair<float, Object>(Time.time + delay, o));
            else if (!toDestroy.Contains(o)) toDestroy.Add(o);
        }

        internal static void DestroyNow(Object o) {
            if (o == null) return;
            if (o is GameObject g) {
                if (g.activeInHierarchy && Loaded && !g.isPrefab) SleepSubtree(g);
                foreach (GameObject d in g.tf.Subtree().ToList()) {
                    // Send reaches only enabled behaviours and does not check that Awake ran,
                    // while Unity calls OnDestroy only on objects that were once active.
                    if (Loaded && !d.isPrefab) Send(d, "OnDestroy");
                    foreach (Component c in d.components) Forget(c);
                    d.destroyed = true;
                    objects.Remove(d);
                }
                g.tf.parentTransform?.children.Remove(g.tf);
            } else if (o is Component c) {
                if (c is Transform) { DestroyNow(c.go); return; }
                // A component removed on its own gets OnDisable but never OnDestroy here, while
                // Unity sends OnDestroy to a destroyed MonoBehaviour whose Awake has run.
                if (c is MonoBehaviour mb && mb.awoken && mb.enabled && c.go.activeInHierarchy) Call(mb, "OnDisable");
                Forget(c);
                c.go.components.Remove(c);
            } else {
                o.destroyed = true;
            }
        }

        static void Forget(Component c) {
            if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); mb.invokes.Clear(); }
            c.destroyed = true;
        }

        // ---- physics --------------------------------------------------------------------------

        static void Physics() {
            foreach (GameObject g in SceneObjects().ToArray()) {
                if (!g.activeInHierarchy) continue;
                Rigidbody2D rb = g.GetComponent<Rigidbody2D>();
                // Velocity moves the object directly, with no gravity, drag or mass, whereas a
                // dynamic Rigidbody2D in Unity also falls under gravity by default.
                if (rb != null && rb.velocity != Vector2.zero) g.transform.position += (Vector3)(rb.velocity * Time.deltaTime);
            }
            List<Collider2D> live = LiveColliders().ToList();
            var rects = live.Select(c => c.WorldRect()).ToArray();
            var now = new Dictionary<(int, int), (Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++) {
                for (int j = i + 1; j < live.Count; j++) {
                    Collider2D a = live[i], b = live[j];
                    // Pairs where neither collider is a trigger get no message and are not pushed
                    // apart here, whereas Unity's 2D physics separates them and sends
                    // OnCollisionEnter2D, OnCollisionStay2D and OnCollisionExit2D when a rigidbody
                    // is involved.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    // Overlap is tested on the rectangles from WorldRect, not on the actual
                    // collider shapes, such as circles or rotated boxes, that Unity tests.
                    if (!rects[i].Overlaps(rects[j])) continue;
                    // Trigger contacts here need no Rigidbody2D on either collider, while Unity
                    // reports a trigger pair only when at least one of them has one.
                    Rigidbody2D ra = a.attachedRigidbody, rbd = b.attachedRigidbody;
                    if (ra != null && ReferenceEquals(ra, rbd)) continue;
                    var key = a.id < b.id ? (a.id, b.id) : (b.id, a.id);
                    now[key] = (a, b);
                }
            }
            var before = contacts;
            contacts = now;
            foreach (var pair in now) {
                string message = before.ContainsKey(pair.Key) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Touch(pair.Value.Item1, pair.Value.Item2, message);
            }
            foreach (var pair in before)
                if (!now.ContainsKey(pair.Key)) Touch(pair.Value.Item1, pair.Value.Item2, "OnTriggerExit2D");
        }

        static void Touch(Collider2D a, Collider2D b, string message) {
            if (a.destroyed || b.destroyed) return;
            if (!a.go.destroyed && a.go.activeInHierarchy) SendAll(a.go, message, b);
            if (!b.go.destroyed && b.go.activeInHierarchy && !a.destroyed && !b.destroyed) SendAll(b.go, message, a);
        }

        // Trigger messages also reach disabled behaviours, as in Unity.
        static void SendAll(GameObject g, string name, object arg) {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Call(mb, name, false, arg);
        }

        /// <summary>The collider holding the point: nearest the camera (lowest z) first, then the one
        /// created last. Layer 2 (Ignore Raycast) is skipped.</summary>
        internal static Collider2D Pick(Vector2 point) {
            Collider2D best = null;
            foreach (Collider2D c in LiveColliders()) {
                if (c.go.layer == 2 || !c.WorldRect().Contains(point)) continue;
                if (best == null) { best = c; continue; }
                float zc = c.transform.position.z, zb = best.transform.position.z;
                if (zc < zb - Epsilon || (Math.Abs(zc - zb) <= Epsilon && c.seq > best.seq)) best = c;
            }
            return best;
        }

        static void MouseMessages() {
            Camera cam = Camera.main;
            Collider2D hit = null;
            if (cam != null) hit = Pick(cam.ScreenToWorldPoint(Input.mousePosition));
            // Only OnMouseExit, OnMouseDown, OnMouseDrag and OnMouseUp are sent here, whereas
            // Unity also sends OnMouseEnter, OnMouseOver and OnMouseUpAsButton.
            if (hovered != null && hovered != hit && !hovered.destroyed) Send(hovered.go, "OnMouseExit");
            hovered = hit;
            if (Input.GetMouseButtonDown(0)) {
                pressed = hit == null ? null : hit.go;
                if (pressed != null) Send(pressed, "OnMouseDown");
            } else if (!Input.GetMouseButton(0)) {
                if (pressed != null && !pressed.destroyed) Send(pressed, "OnMouseUp");
                pressed = null;
            } else if (pressed != null && !pressed.destroyed) {
                Send(pressed, "OnMouseDrag");
            }
        }
    }
}
