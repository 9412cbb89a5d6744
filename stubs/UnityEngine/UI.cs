// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems,
// UnityEngine.SceneManagement): buttons with listeners, images with a clamped fill, texts, and the
// drag handler interfaces the host calls. Not Unity's code; see README.md.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public int ListenerCount { get { return listeners.Count; } }
        /// <summary>Runs the listeners in the order they were added; an exception ends this
        /// invocation and is logged, and the game goes on.</summary>
        public void Invoke() {
            try {
                foreach (UnityAction call in listeners.ToArray()) call();
            } catch (Exception e) {
                UnityHost.LogException(e);
            }
        }
    }
}

namespace UnityEngine.UI {
    using UnityEngine.Events;

    public class Graphic : Behaviour {
        public Color color = Color.white;
    }

    public class Image : Graphic {
        public Sprite sprite;
        float fill = 1f;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Text : Graphic {
        public string text = "";
        public int fontSize = 14;
    }

    public class Selectable : Behaviour {
        public bool interactable = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable {
        public class ButtonClickedEvent : UnityEvent { }
        [NonSerialized] ButtonClickedEvent clicked = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return clicked; } set { clicked = value; } }
    }
}

namespace UnityEngine.EventSystems {
    public interface IEventSystemHandler { }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class BaseEventData { }
    public class PointerEventData : BaseEventData {
        /// <summary>Screen pixels, as Input.mousePosition.</summary>
        public Vector2 position;
        public Vector2 delta;
        public Vector2 pressPosition;
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static void LoadScene(string sceneName) { Debug.Log("LoadScene " + sceneName); }
        public static void LoadScene(int sceneBuildIndex) { Debug.Log("LoadScene " + sceneBuildIndex); }
    }
}
