// Stand-in for the Unity engine (UnityEngine): objects, components, the Transform hierarchy and
// Instantiate / Destroy, doing what the game's scripts rely on. Not Unity's code; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    /// <summary>
    /// Imitates Unity's object model: Object makes a destroyed object equal null, GameObject holds
    /// components and a Transform, and Transform keeps the parent-child tree that
    /// activeInHierarchy, component lookups and Subtree walk. Instantiate goes through Cloner,
    /// which copies the hierarchy, then copies fields and remaps references to the copies before
    /// UnityHost.Instantiated is called. Registration, activation changes and destruction are
    /// passed on to UnityHost.
    /// </summary>
    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }

    public class MissingReferenceException : Exception {
        public MissingReferenceException(string message) : base(message) { }
    }

    /// <summary>Base of everything the engine owns. A destroyed object compares equal to null.</summary>
    public class Object {
        static int nextId;
        internal readonly int id = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b) {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original) where T : Object {
            return Instantiate(original, null, null, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
            return Instantiate(original, position, rotation, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object {
            return Instantiate(original, (Vector3?)position, (Quaternion?)rotation, parent);
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object {
            return Instantiate(original, null, null, parent);
        }
        static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation, Transform parent) where T : Object {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new ArgumentException("Only GameObjects and components can be instantiated here.");
            GameObject copy = Cloner.Clone(source, position, rotation, parent);
            if (original is GameObject) return copy as T;
            return copy.GetComponent(original.GetType()) as T;
        }

        public static void Destroy(Object obj) { UnityHost.MarkDestroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { UnityHost.MarkDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { UnityHost.DestroyNow(obj); }
        /// <summary>
        /// Empty body. Nothing is kept across scene loads, whereas Unity moves the object to a
        /// scene that survives them.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }
    }

    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true;
        internal bool isPrefab;
        internal float activatedAt;
        readonly Transform tr;

        /// <summary>
        /// Any string is accepted, while Unity throws when a tag that is not defined is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) {
            this.name = name;
            tr = new Transform();
            Attach(tr);
            UnityHost.Register(this);
        }
        public GameObject(string name, params Type[] types) : this(name) {
            foreach (Type t in types) AddComponent(t);
        }

        public Transform transform {
            get {
                if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
                return tr;
            }
        }
        internal Transform tf { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeFlag; } }
        public bool activeInHierarchy {
            get { return activeFlag && (tr.parentTransform == null || tr.parentTransform.gameObject.activeInHierarchy); }
        }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value) {
            if (activeFlag == value) return;
            bool before = activeInHierarchy;
            activeFlag = value;
            UnityHost.ActiveChanged(this, before);
        }

        internal void Attach(Component c) {
            c.go = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type) {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            UnityHost.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInParent<T>() {
            for (Transform t = tr; t != null; t = t.parentTransform) {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }
        /// <summary>
        /// Inactive children are searched too, whereas Unity's overload without includeInactive
        /// skips inactive objects. The same holds for GetComponentsInChildren below.
        /// </summary>
        public T GetComponentInChildren<T>() {
            foreach (GameObject g in tr.Subtree()) {
                T found = g.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }
        public T[] GetComponentsInChildren<T>() { return tr.Subtree().SelectMany(g => g.GetComponents<T>()).ToArray(); }

        public void SendMessage(string methodName) { UnityHost.Send(this, methodName); }

        /// <summary>
        /// Matches the whole name only. A path with '/' that Unity resolves through the hierarchy
        /// finds nothing here.
        /// </summary>
        public static GameObject Find(string name) {
            return UnityHost.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) {
            return UnityHost.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag) {
            return UnityHost.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object {
        internal GameObject go;
        public GameObject gameObject {
            get {
                if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
                return go;
            }
        }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return go == null ? "" : go.name; } set { go.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool CompareTag(string t) { return gameObject.tag == t; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
    }

    public class Behaviour : Component {
        bool enabledFlag = true;
        public bool enabled {
            get { return enabledFlag; }
            set {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (this is MonoBehaviour mb) UnityHost.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled { get { return enabledFlag && go != null && go.activeInHierarchy; } }
    }

    /// <summary>Position is world; a child's position is its parent's position plus its local offset
    /// (a parent's rotation and scale do not move children: a stated simplification).</summary>
    public class Transform : Component, IEnumerable {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Vector3 scale = Vector3.one;
        Quaternion localRot = Quaternion.identity;

        public Vector3 position {
            get { return parentTransform == null ? localPos : parentTransform.position + localPos; }
            set { localPos = parentTransform == null ? value : value - parentTransform.position; }
        }
        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Quaternion rotation {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
        public Vector3 lossyScale {
            get {
                Vector3 s = scale;
                for (Transform p = parentTransform; p != null; p = p.parentTransform)
                    s = new Vector3(s.x * p.scale.x, s.y * p.scale.y, s.z * p.scale.z);
                return s;
            }
        }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        /// <summary>
        /// A root always gives 0 here; Unity returns its position among the scene's root objects.
        /// </summary>
        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }
        /// <summary>
        /// Looks only at direct children by exact name, while Unity's Find also follows paths such
        /// as a/b.
        /// </summary>
        public Transform Find(string n) { return children.FirstOrDefault(c => c.name == n); }
        public bool IsChildOf(Transform p) {
            for (Transform t = this; t != null; t = t.parentTransform) if (t == p) return true;
            return false;
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        /// <summary>With worldPositionStays the world position, rotation and scale are kept.</summary>
        public void SetParent(Transform p, bool worldPositionStays) {
            if (ReferenceEquals(p, parentTransform)) return;
            bool before = gameObject.activeInHierarchy;
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            if (worldPositionStays) {
                position = worldPos;
                rotation = worldRot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                scale = new Vector3(Div(worldScale.x, ps.x, scale.x), Div(worldScale.y, ps.y, scale.y), Div(worldScale.z, ps.z, scale.z));
            }
            UnityHost.ActiveChanged(gameObject, before);
        }
        static float Div(float a, float b, float fallback) { return Math.Abs(b) < 1e-9f ? fallback : a / b; }

        public void Rotate(float x, float y, float z) { localRot = localRot * Quaternion.Euler(x, y, z); }
        public void Rotate(Vector3 euler) { Rotate(euler.x, euler.y, euler.z); }
        /// <summary>
        /// Moves along world axes. Unity's Translate without a Space argument moves along the
        /// object's own axes, so a rotated object moves differently here.
        /// </summary>
        public void Translate(Vector3 d) { position = position + d; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        /// <summary>This object and all its descendants, parents first.</summary>
        internal IEnumerable<GameObject> Subtree() {
            yield return gameObject;
            foreach (Transform c in children.ToArray())
                foreach (GameObject g in c.Subtree()) yield return g;
        }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class UnityException : Exception {
        public UnityException(string message) : base(message) { }
    }

    /// <summary>Instantiate: copies a hierarchy. Public and [SerializeField] fields are copied; a
    /// reference into the copied hierarchy points to its copy (also inside arrays and lists).</summary>
    static class Cloner {
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static GameObject Clone(GameObject source, Vector3? position, Quaternion? rotation, Transform parent) {
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyObject(source, map, true);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            Transform rt = root.transform;
            Vector3 pos = position ?? source.transform.position;
            Quaternion rot = rotation ?? source.transform.rotation;
            if (parent != null) {
                rt.SetParent(parent, false);
                if (position == null) rt.localPosition = source.transform.localPosition;
                else rt.position = pos;
            } else {
                rt.position = pos;
            }
            rt.rotation = rot;
            UnityHost.SetPrefab(root, parent != null && parent.gameObject.isPrefab);
            UnityHost.Instantiated(root);
            return root;
        }

        static GameObject CopyObject(GameObject src, Dictionary<Object, Object> map, bool isRoot) {
            var copy = UnityHost.CreateDetached(isRoot ? src.name + "(Clone)" : src.name);
            copy.tag = src.tag;
            copy.layer = src.layer;
            copy.activeFlag = src.activeFlag;
            map[src] = copy;
            Transform st = src.transform, ct = copy.transform;
            map[st] = ct;
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            foreach (Component c in src.components) {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(nc);
                map[c] = nc;
            }
            foreach (Transform child in st.children) {
                GameObject cc = CopyObject(child.gameObject, map, false);
                cc.transform.parentTransform = ct;
                ct.children.Add(cc.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map) {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            foreach (FieldInfo f in Fields(from.GetType())) {
                object value = f.GetValue(from);
                f.SetValue(to, Remap(value, map));
            }
        }

        /// <summary>Fields Unity would serialize: public or [SerializeField], not static or readonly;
        /// the stand-in's own components copy their state fields.</summary>
        static FieldInfo[] Fields(Type type) {
            if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType) {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), true)) {
                        if (!engineType && !Serializable(f.FieldType)) continue;
                        list.Add(f);
                    }
                }
            }
            return fieldCache[type] = list.ToArray();
        }

        /// <summary>
        /// A class type that is not a string, engine Object, array or List is refused. A field of a
        /// custom [Serializable] class therefore keeps the value the new instance's constructor
        /// set, while Unity copies such fields.
        /// </summary>
        static bool Serializable(Type t) {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return false;
        }

        static object Remap(object value, Dictionary<Object, Object> map) {
            switch (value) {
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object m) ? m : o;
                case Array a: {
                    Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                    return copy;
                }
                case IList l when value.GetType().IsGenericType: {
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in l) copy.Add(Remap(item, map));
                    return copy;
                }
                default: return value;
            }
        }
    }
}
