// Stand-in for the Unity player loop, which the game's scripts never call by name: scenes by build
// index and name, frames of 1/30 s, the messages (Awake, Start, Update, LateUpdate, OnTriggerEnter,
// OnCollisionStay), coroutines, Invoke, Destroy, DontDestroyOnLoad, prefabs and Instantiate.
// The example does Unity's part through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly 1/30 s of game time, scaled by timeScale in Frame; Unity's
        /// deltaTime instead follows how long each real frame took.
        /// </summary>
        public const float FrameSeconds = 1f / 30f;
        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public float until; public int frame; }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
        static readonly HashSet<(Rigidbody, Collider)> touching = new HashSet<(Rigidbody, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static AsyncOperation loading;
        static bool building;
        static int frame;

        /// <summary>Every object of the scene and the kept ones, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
        public static string SceneName { get; private set; }
        public static int SceneIndex { get; private set; }
        public static bool QuitRequested { get; internal set; }
        /// <summary>Exceptions thrown by the scripts' messages; Unity logs them and goes on.</summary>
        public static int ErrorCount { get; private set; }

        /// <summary>Starts a new run: no scenes, objects, timers, keys, ads or sign-in left over.</summary>
        public static void Reset()
        {
            scenes.Clear(); objects.Clear(); kept.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear(); touching.Clear();
            loading = null; building = false; frame = 0; ErrorCount = 0; QuitRequested = false; SceneName = null;
            Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0;
            Input.keys.Clear();
            AudioListener.volume = 1;
            Advertisement.initialized = false;
            GooglePlayConnection.Reset();
        }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Takes an object built for a scene out of it, to serve as a prefab.</summary>
        public static void MakePrefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (var child in prefab.children) MakePrefab(child);
        }

        public static void PressKey(KeyCode key) => Input.keys.Add(key);

        /// <summary>Builds the scene at once, as when the player starts.</summary>
        public static void LoadScene(int index)
        {
            foreach (var go in objects.Where(o => o.transform.parentObject == null && !kept.Contains(o)).ToList()) Remove(go);
            touching.Clear();
            SceneIndex = index;
            SceneName = scenes[index].name;
            building = true;
            try { scenes[index].build(); } finally { building = false; }
            foreach (var go in objects.Where(o => o.transform.parentObject == null).ToList()) Awaken(go);
        }

        internal static AsyncOperation Load(int index, bool async)
        {
            loading = new AsyncOperation { index = index, progress = async ? 0f : 0.9f };
            return loading;
        }

        internal static int IndexOf(string sceneName) => scenes.FindIndex(s => s.name == sceneName);

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameSeconds * Time.timeScale;
            Time.time += Time.deltaTime;
            if (Time.timeScale > 0) Physics();
            var live = Behaviours();
            foreach (var b in live) if (Live(b) && b.awoken && !b.started) { b.started = true; Send(b, "Start"); }
            foreach (var b in live) if (Live(b) && b.started) Send(b, "Update");
            foreach (var r in routines.ToList()) if (r.frame < frame && Ready(r)) Step(r);
            foreach (var i in invokes.ToList().Where(i => i.due <= Time.time))
            {
                invokes.Remove(i);
                if (!i.owner.destroyed) Send(i.owner, i.method);
            }
            foreach (var b in live) if (Live(b) && b.started) Send(b, "LateUpdate");
            foreach (var d in destroys.ToList().Where(d => d.due <= Time.time))
            {
                destroys.Remove(d);
                if (d.target is GameObject go) Remove(go);
                else if (d.target is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            Input.keys.Clear();
            // A pending load gains 0.3 progress each frame and switches scene once it reaches 0.9:
            // after three frames when it starts at 0, and after one when it starts at 0.9. Unity's
            // progress follows the real loading work.
            if (loading != null && (loading.progress += 0.3f) >= 0.9f)
            {
                var done = loading;
                loading = null;
                LoadScene(done.index);
                done.progress = 1f;
                done.isDone = true;
            }
        }

        internal static void Register(GameObject go) => objects.Add(go);

        internal static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        internal static void Keep(Object target)
        {
            if (target is GameObject go) kept.Add(go);
        }

        internal static void Destroy(Object target, float t) => destroys.Add((target, Time.time + t));

        static void Remove(GameObject go)
        {
            foreach (var child in go.children.ToList()) Remove(child);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
            kept.Remove(go);
        }

        /// <summary>Sends Awake to the behaviours that have come to life on a shown object.</summary>
        internal static void Awaken(GameObject go)
        {
            if (building || !go.activeInHierarchy || !objects.Contains(go)) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            foreach (var child in go.children.ToList()) Awaken(child);
        }

        internal static Object Instantiate(Object original)
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject can be copied here. Unity's Instantiate also takes a component,
            // copying its whole object and returning the copy's component, but this cast throws
            // for one.
            var copy = Clone((GameObject)original, map);
            foreach (var c in map.Values.OfType<Component>()) Relink(c, map);
            copy.transform.parentObject = null;
            Awaken(copy);
            return copy;
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            copy.components.Clear();
            foreach (var c in source.components)
            {
                var clone = (Component)c.Copy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (var child in source.children) copy.children.Add(Clone(child, map));
            return copy;
        }

        /// <summary>A field of the copy that referred to the original's objects refers to the copy's.</summary>
        static void Relink(Component c, Dictionary<Object, Object> map)
        {
            for (var type = c.GetType(); type != typeof(Object); type = type.BaseType)
                foreach (var f in type.GetFields(AnyInstance | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (value is Array array)
                    {
                        var copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (!methods.TryGetValue((b.GetType(), message), out var m))
            {
                for (var type = b.GetType(); m == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    m = type.GetMethod(message, AnyInstance | BindingFlags.DeclaredOnly);
                methods[(b.GetType(), message)] = m;
            }
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e)
            {
                ErrorCount++;
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        static bool Ready(Routine r)
        {
            if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); return false; }
            if (r.wait is WaitForSeconds) return Time.time >= r.until;
            return !(r.wait is YieldInstruction y) || !y.keepWaiting;
        }

        static void Step(Routine r)
        {
            r.frame = frame;
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { ErrorCount++; Console.Error.WriteLine(e); more = false; }
            if (!more) { routines.Remove(r); return; }
            r.wait = r.body.Current;
            if (r.wait is WaitForSeconds w) r.until = Time.time + w.seconds;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.time + time));

        /// <summary>A rigidbody's boxes against every other box: triggers enter once, solid colliders touch each frame.</summary>
        static void Physics()
        {
            // Only enabled BoxColliders on the rigidbody's own object count, and only
            // OnCollisionStay and a first OnTriggerEnter reach the rigidbody's scripts. Unity also
            // counts other collider shapes and child colliders, sends OnCollisionEnter,
            // OnCollisionExit and OnTriggerExit, and sends trigger messages to the trigger's
            // object too.
            foreach (var body in objects.Where(o => o.activeInHierarchy && o.GetComponent<Rigidbody>() != null).ToList())
            {
                var rb = body.GetComponent<Rigidbody>();
                var own = body.components.OfType<BoxCollider>().Where(c => c.enabled).ToList();
                foreach (var other in objects.Where(o => o != body && o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).ToList())
                {
                    if (other.destroyed || !other.enabled) continue;
                    bool hit = own.Any(c => c.Overlaps(other));
                    if (!other.isTrigger) { if (hit) SendAll(body, "OnCollisionStay", new Collision { gameObject = other.gameObject }); }
                    else if (!hit) touching.Remove((rb, other));
                    else if (touching.Add((rb, other))) SendAll(body, "OnTriggerEnter", other);
                }
            }
        }

        static void SendAll(GameObject go, string message, object arg)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) if (!b.destroyed) Send(b, message, arg);
        }
    }
}
