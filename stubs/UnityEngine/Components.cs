// Stand-in for the Unity engine (UnityEngine): the camera, renderers that only hold values,
// sprites, sound, the Animator's state clock, and 2D physics (box colliders, triggers, Raycast).
// Not Unity's code; see README.md.
using System;
using System.Linq;

namespace UnityEngine {
    /// <summary>Orthographic camera on the 1280 x 800 screen.</summary>
    public class Camera : Behaviour {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float aspect = (float)UnityHost.ScreenWidth / UnityHost.ScreenHeight;

        public static Camera main {
            get {
                return UnityHost.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
        public Vector3 ScreenToWorldPoint(Vector3 p) {
            Vector3 c = transform.position;
            return new Vector3(c.x + (2 * p.x / UnityHost.ScreenWidth - 1) * orthographicSize * aspect,
                               c.y + (2 * p.y / UnityHost.ScreenHeight - 1) * orthographicSize, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (orthographicSize * aspect) * UnityHost.ScreenWidth / 2 + UnityHost.ScreenWidth / 2f,
                               (p.y - c.y) / orthographicSize * UnityHost.ScreenHeight / 2 + UnityHost.ScreenHeight / 2f, p.z - c.z);
        }
    }

    /// <summary>A named blank picture, compared by reference.</summary>
    public class Sprite : Object {
        public Sprite() { }
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }
    public class SpriteRenderer : Renderer {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }
    public class MeshRenderer : Renderer { }

    public class AudioClip : Object {
        public AudioClip() { }
        public AudioClip(string name) { this.name = name; }
    }
    /// <summary>Records what it played (UnityHost.SoundsPlayed).</summary>
    public class AudioSource : Behaviour {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public void PlayOneShot(AudioClip c) { if (c != null) UnityHost.SoundsPlayed.Add(c.name); }
        public void Play() { PlayOneShot(clip); }
        public void Stop() { }
    }

    /// <summary>Holds one state; normalizedTime runs from the moment the object became active.
    /// stateName and stateLength are set by the scene (host side).</summary>
    public class Animator : Behaviour {
        public string stateName = "";
        public float stateLength = 1f;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) {
            // Unity: an Animator on an inactive object plays nothing and answers an empty state.
            if (!isActiveAndEnabled) return new AnimatorStateInfo("", 0f);
            return new AnimatorStateInfo(stateName, (Time.time - gameObject.activatedAt) / Math.Max(stateLength, 1e-4f));
        }
        public void Play(string state) { stateName = state; gameObject.activatedAt = Time.time; }
        public void SetBool(string name, bool value) { }
        public void SetTrigger(string name) { }
    }
    public struct AnimatorStateInfo {
        readonly string state;
        public float normalizedTime { get; }
        internal AnimatorStateInfo(string state, float normalizedTime) { this.state = state; this.normalizedTime = normalizedTime; }
        public bool IsName(string name) { return state == name; }
    }

    /// <summary>Marks the root of screen-space UI (host side): positions below it are screen pixels.</summary>
    public class Canvas : Behaviour { }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    /// <summary>Its velocity moves it every frame (no gravity). Colliders sharing one do not touch.</summary>
    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public bool isKinematic;
        public float gravityScale;
        public RigidbodyType2D bodyType;
    }

    /// <summary>An axis-aligned box: size and offset scaled by the object's lossy scale.</summary>
    public class Collider2D : Behaviour {
        public bool isTrigger;
        public Vector2 offset;
        public Vector2 size = Vector2.one;
        [NonSerialized] internal int seq;

        public Rigidbody2D attachedRigidbody {
            get {
                for (Transform t = transform; t != null; t = t.parent) {
                    var rb = t.gameObject.GetComponent<Rigidbody2D>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }
        internal Rect WorldRect() {
            Vector3 p = transform.position, s = transform.lossyScale;
            float w = Math.Abs(size.x * s.x), h = Math.Abs(size.y * s.y);
            float cx = p.x + offset.x * s.x, cy = p.y + offset.y * s.y;
            return new Rect(cx - w / 2, cy - h / 2, w, h);
        }
        public bool OverlapPoint(Vector2 point) { return WorldRect().Contains(point); }
    }
    public class BoxCollider2D : Collider2D { }
    /// <summary>Treated as its box (size, offset).</summary>
    public class PolygonCollider2D : Collider2D { }
    public class CircleCollider2D : Collider2D { }

    public struct RaycastHit2D {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D {
        /// <summary>The collider containing the point (the direction is not used: the scripts pass zero).</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
            return new RaycastHit2D { collider = UnityHost.Pick(origin), point = origin };
        }
        public static Collider2D OverlapPoint(Vector2 point) { return UnityHost.Pick(point); }
    }
}
