// Plain stand-in for the Unity engine's UI and events (not Unity): values that the game sets and
// reads back, and buttons whose clicks run persistent calls, then runtime listeners.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> persistent = new List<UnityAction>();
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        /// <summary>A call wired in the scene, as the inspector does; RemoveAllListeners keeps it.</summary>
        public void AddPersistentListener(UnityAction call) { persistent.Add(call); }
        public int listenerCount { get { return listeners.Count; } }

        /// <summary>Runs the calls taken when the invoke starts: persistent first.</summary>
        public void Invoke()
        {
            var calls = new List<UnityAction>(persistent);
            calls.AddRange(listeners);
            foreach (var c in calls) c();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent { }

        public bool interactable { get; set; } = true;
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        /// <summary>A tap: nothing while the button is not interactable or its object is hidden.</summary>
        public bool Press()
        {
            if (!interactable || !gameObject.activeSelf) return false;
            onClick.Invoke();
            return true;
        }
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition { get; set; }
    }
}
