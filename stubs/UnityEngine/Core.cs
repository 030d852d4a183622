// Plain stand-in for the Unity engine (not Unity): objects, components and the player loop
// (Awake, Start, Update, coroutines, LateUpdate, scene load at the end of the frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only a null reference converts to false here; Unity's conversion also gives false for an
        /// object that has been destroyed.
        /// </summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name = "GameObject") { this.name = name; AddComponent<Transform>(); }

        public bool activeSelf { get { return active; } }
        /// <summary>
        /// Same as activeSelf, as objects here have no parents; in Unity it is false whenever any
        /// parent is inactive.
        /// </summary>
        public bool activeInHierarchy { get { return active; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public GameObject gameObject { get { return this; } }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            // Only registers it, unlike Unity, which runs Awake inside AddComponent on an active
            // object. Here Awake comes only from LoadNow's pass, or from SetActive(true) on an
            // inactive object; until then Frame never starts or updates it.
            Engine.Register(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t) return t;
            return null;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            // No OnEnable or OnDisable is sent here, though Unity sends them when an active,
            // enabled behaviour is shown or hidden.
            if (value) Engine.Awaken(this); else Engine.StopCoroutinesOf(this);
        }

        internal IEnumerable<Component> Components { get { return components; } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeSelf; } }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> routine = new Stack<IEnumerator>();
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine.Push(routine); }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeSelf)
            {
                Engine.Report(new InvalidOperationException("Coroutine couldn't be started because the game object '" + name + "' is inactive!"));
                return null;
            }
            var c = new Coroutine(this, routine);
            Engine.Step(c);
            if (!c.done) Engine.coroutines.Add(c);
            return c;
        }

        public void StopCoroutine(Coroutine c) { if (c != null) c.done = true; }

        public void StopAllCoroutines() { foreach (var c in Engine.coroutines) if (c.owner == this) c.done = true; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>The stand-in's player loop. The host (the example, the tests) builds scenes through
    /// SceneLoader and drives frames with Frame.</summary>
    public static class Engine
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static bool loading;
        // Awake, Start, Update and LateUpdate of each component type, looked up once.
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Builds the named scene's objects (set by the host).</summary>
        public static Action<string> SceneLoader;
        /// <summary>Where exceptions caught by the loop go (Unity logs them and goes on).</summary>
        public static Action<Exception> ExceptionHandler = e => Console.Error.WriteLine(e);
        public static string pendingScene;
        public static int frameCount;

        public static IEnumerable<MonoBehaviour> Behaviours { get { return behaviours.ToArray(); } }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour m) behaviours.Add(m);
        }

        public static void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            ExceptionHandler?.Invoke(e);
        }

        private static void Call(MonoBehaviour m, string method)
        {
            var key = (m.GetType(), method);
            if (!messages.TryGetValue(key, out var mi))
                messages[key] = mi = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (mi == null) return;
            try
            {
                var r = mi.Invoke(m, null);
                // Any message that returns an IEnumerator is started as a coroutine here, Awake
                // and Update included; Unity does this for Start only.
                if (r is IEnumerator e) m.StartCoroutine(e);
            }
            catch (Exception e) { Report(e); }
        }

        /// <summary>Awake of every component on an object that is active, as Unity does on load and
        /// on SetActive(true).</summary>
        internal static void Awaken(GameObject go)
        {
            if (loading) return;
            foreach (var c in go.Components)
                if (c is MonoBehaviour m && !m.awoken && go.activeSelf) { m.awoken = true; Call(m, "Awake"); }
        }

        /// <summary>Loads a scene now: the old scene's objects and coroutines go, the loader builds
        /// the new one, then every active component gets its Awake.</summary>
        public static void LoadNow(string scene)
        {
            behaviours.Clear();
            coroutines.Clear();
            SceneManagement.SceneManager.active = new SceneManagement.Scene(scene);
            loading = true;
            try { SceneLoader(scene); } finally { loading = false; }
            foreach (var m in behaviours.ToArray())
                if (!m.awoken && m.gameObject.activeSelf) { m.awoken = true; Call(m, "Awake"); }
        }

        /// <summary>One frame of dt seconds: Start of new components, Update, coroutines,
        /// LateUpdate, then a scene requested during the frame is loaded.</summary>
        public static void Frame(float dt)
        {
            frameCount++;
            Time.deltaTime = dt;
            Time.time += dt;
            foreach (var m in behaviours.ToArray())
                if (m.awoken && !m.started && m.isActiveAndEnabled) { m.started = true; Call(m, "Start"); }
            foreach (var m in behaviours.ToArray())
                if (m.started && m.isActiveAndEnabled) Call(m, "Update");
            foreach (var c in coroutines.ToArray())
                if (!c.done && Time.time >= c.resumeAt - 1e-4f && frameCount >= c.resumeFrame) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var m in behaviours.ToArray())
                if (m.started && m.isActiveAndEnabled) Call(m, "LateUpdate");
            if (pendingScene != null)
            {
                var s = pendingScene;
                pendingScene = null;
                LoadNow(s);
            }
        }

        /// <summary>Runs frames of dt until seconds of game time have passed.</summary>
        public static void Run(float seconds, float dt = 0.05f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) Frame(dt);
        }

        internal static void Step(Coroutine c)
        {
            c.resumeFrame = frameCount + 1;
            try
            {
                while (c.routine.Count > 0)
                {
                    var top = c.routine.Peek();
                    if (!top.MoveNext()) { c.routine.Pop(); continue; }
                    var y = top.Current;
                    if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                    else if (y is IEnumerator nested) { c.routine.Push(nested); continue; }
                    else c.resumeAt = Time.time;
                    return;
                }
                c.done = true;
            }
            catch (Exception e) { c.done = true; Report(e); }
        }

        internal static void StopCoroutinesOf(GameObject go)
        {
            foreach (var c in coroutines) if (c.owner.gameObject == go) c.done = true;
        }
    }
}
