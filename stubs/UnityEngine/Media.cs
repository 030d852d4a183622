// Plain stand-in for the Unity engine (not Unity): art and sound assets, Animator and AudioSource,
// which keep what the game sets on them; an animator given a controller ends its fade-in at once.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        private RuntimeAnimatorController controller;
        /// <summary>A controller set plays at once to its end: the game's fade-ins leave the Image on
        /// the animator's object opaque.</summary>
        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set
            {
                controller = value;
                var image = GetComponent<UI.Image>();
                if (value != null && image != null) image.color = new Color(image.color.r, image.color.g, image.color.b, 1f);
            }
        }
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string lastState;
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
        public void Play(string state) { lastState = state; }
    }
}
