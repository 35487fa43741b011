// Stand-in for the Unity engine's player loop: the engine's calls on scripts, coroutines, scene loading,
// copies, destroys and contacts, and the few entry points that the example host drives it through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject target, double at)> destroys = new List<(GameObject, double)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static AsyncOperation loading;
        internal static bool building;
        internal static double clock;
        static int frame;

        /// <summary>Set by Application.Quit: the host stops.</summary>
        public static bool quit;

        /// <summary>A fresh start: no object, coroutine or pending load is left from an earlier one.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray())
            {
                DestroyNow(o);
            }
            coroutines.Clear();
            destroys.Clear();
            loading = null;
            clock = 0;
            frame = 0;
            quit = false;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
        }

        /// <summary>The host's builder for a build index: it makes what the scene holds and sets the scripts' fields.</summary>
        public static void RegisterScene(int buildIndex, Action build)
        {
            scenes[buildIndex] = build;
        }

        internal static bool HasScene(int buildIndex)
        {
            return scenes.ContainsKey(buildIndex);
        }

        internal static void Load(int buildIndex)
        {
            foreach (GameObject o in objects.ToArray())
            {
                if (o.transform.parent == null && !o.kept)
                {
                    DestroyNow(o);
                }
            }
            Application.loadedLevel = buildIndex;
            building = true;
            try
            {
                scenes[buildIndex]();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject o in objects.ToArray())
            {
                if (o.transform.parent == null)
                {
                    Wake(o);
                }
            }
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Step(float seconds)
        {
            // Each frame here runs only Start, Update, coroutines, tweens, due destroys and scene
            // loading. Unlike Unity, there is no FixedUpdate, LateUpdate or physics step; contacts
            // come only from Touch.
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            // Scripts made during Start are not started yet, so one list serves both passes.
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour b in behaviours)
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (Runs(b) && b.started)
                {
                    Send(b, "Update");
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy || (Ready(c) && !Advance(c)))
                {
                    coroutines.Remove(c);
                }
            }
            DG.Tweening.DOTween.Step();
            foreach (var d in destroys.ToArray())
            {
                if (clock >= d.at - 1e-4)
                {
                    destroys.Remove(d);
                    DestroyNow(d.target);
                }
            }
            // Starting from 0, progress rises by 0.3 a frame to 0.9 and the scene loads on the
            // fourth Step after the request. Unity's load time instead depends on the scene.
            if (loading != null)
            {
                if (loading.progress < 0.9f)
                {
                    loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                }
                else
                {
                    AsyncOperation op = loading;
                    loading = null;
                    Load(op.buildIndex);
                    op.progress = 1;
                    op.isDone = true;
                }
            }
        }

        /// <summary>Two objects touch: triggers get OnTriggerEnter with the other's collider, solid bodies OnCollisionEnter.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (!ca || !cb || !ca.enabled || !cb.enabled)
            {
                return;
            }
            // Unlike Unity, no Rigidbody is needed for a trigger message, each call sends only the
            // enter message once, and there is never a Stay or Exit message.
            bool trigger = ca.isTrigger || cb.isTrigger;
            foreach (var (self, other, otherCollider) in new[] { (a, b, cb), (b, a, ca) })
            {
                foreach (MonoBehaviour s in self.GetComponents<MonoBehaviour>())
                {
                    if (trigger)
                    {
                        Send(s, "OnTriggerEnter", otherCollider);
                    }
                    else
                    {
                        Send(s, "OnCollisionEnter", new Collision(other));
                    }
                }
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>Calls a script's private engine message by name; what it throws is printed and the frame goes on.</summary>
        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (!messages.TryGetValue((b.GetType(), message), out MethodInfo m))
            {
                m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[(b.GetType(), message)] = m;
            }
            try
            {
                m?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, b.GetType().Name + "." + message);
            }
        }

        /// <summary>Prints an exception as the engine logs it; the host's clicks report through it too.</summary>
        public static void Report(Exception e, string where)
        {
            Debug.LogError(e.GetType().Name + " in " + where + ": " + e.Message);
        }

        /// <summary>Awake for the scripts of an active object and its children that have not woken yet.</summary>
        internal static void Wake(GameObject go)
        {
            if (go.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                if (!b.awoken && !go.destroyed)
                {
                    b.awoken = true;
                    // Only Awake is sent. Unity would also send OnEnable right after Awake to
                    // enabled scripts.
                    Send(b, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Wake(child.gameObject);
            }
        }

        internal static void DestroyNow(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyNow(child.gameObject);
            }
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        /// <summary>
        /// Copies an object with its children and components; references into the copied hierarchy point
        /// at the copies, others are kept.
        /// </summary>
        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component from, Component to)>();
            GameObject Copy(GameObject o)
            {
                var c = new GameObject(o.name, false) { tag = o.tag, activeSelf = o.activeSelf };
                map[o] = c;
                foreach (Component part in o.components)
                {
                    Component copy = (Component)Activator.CreateInstance(part.GetType());
                    c.Attach(copy);
                    map[part] = copy;
                    pairs.Add((part, copy));
                }
                foreach (Transform child in o.transform.children)
                {
                    Copy(child.gameObject).transform.parent = c.transform;
                }
                return c;
            }
            GameObject root = Copy(original);
            foreach (var (from, to) in pairs)
            {
                for (Type t = from.GetType(); t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every instance field that is not readonly or NonSerialized is copied,
                        // private ones included. Unity's Instantiate copies only serialized
                        // fields, so there a private field without SerializeField starts at its
                        // default.
                        if ((f.Attributes & (FieldAttributes.NotSerialized | FieldAttributes.InitOnly)) == 0)
                        {
                            f.SetValue(to, Remap(f.GetValue(from), map));
                        }
                    }
                }
            }
            root.name = original.name + "(Clone)";
            root.transform.position = position;
            root.transform.rotation = rotation;
            if (!building)
            {
                Wake(root);
            }
            return root;
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value is Object o && map.TryGetValue(o, out object copy))
            {
                return copy;
            }
            if (value is Object[] list)
            {
                Array copies = Array.CreateInstance(list.GetType().GetElementType(), list.Length);
                for (int i = 0; i < list.Length; i++)
                {
                    copies.SetValue(Remap(list[i], map), i);
                }
                return copies;
            }
            return value;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c))
            {
                coroutines.Add(c);
            }
            return c;
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Advance(Coroutine c)
        {
            c.frame = frame;
            c.since = clock;
            try
            {
                if (c.routine.MoveNext())
                {
                    c.wait = c.routine.Current;
                    return true;
                }
            }
            catch (Exception e)
            {
                Report(e, c.owner.GetType().Name + " coroutine");
            }
            return false;
        }

        static bool Ready(Coroutine c)
        {
            switch (c.wait)
            {
                case WaitForSeconds w:
                    return clock >= c.since + w.seconds - 1e-4;
                case AsyncOperation op:
                    return op.isDone;
                default:
                    return c.frame < frame;
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal double since;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int buildIndex;

        public float progress { get; internal set; }

        public bool isDone { get; internal set; }
    }
}
