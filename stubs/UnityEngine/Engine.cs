// Stand-in for the Unity engine's player loop: the one static world of scene objects, the frame
// clock, Invoke and coroutines, trigger contacts, mouse messages, scene loading and the trace that
// the host prints. Only what the game's scripts rely on and what the host needs to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Simulated seconds per frame; Time.deltaTime is always this, never 0.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>Every line of what a player sees or hears, simulated time first.</summary>
        public static readonly List<string> Trace = new List<string>();

        /// <summary>Where the host prints each trace line as it happens; null prints nothing.</summary>
        public static TextWriter Out;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Timer> timers = new List<Timer>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static long frame;
        static bool building, pressPending, releasePending;
        static string pendingLoad;
        static GameObject held;

        class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
        }

        internal static double Now => frame * (double)FrameTime;

        /// <summary>Registers the builder that makes a scene's objects and sets their fields.</summary>
        public static void Register(string scene, Action build) => builders[scene] = build;

        /// <summary>Empties the world: no objects, scenes, timers or trace, time 0, volume 1.</summary>
        public static void Reset()
        {
            objects.Clear();
            builders.Clear();
            timers.Clear();
            touching.Clear();
            Trace.Clear();
            frame = 0;
            pendingLoad = null;
            held = null;
            pressPending = releasePending = false;
            AudioListener.level = 1f;
            Input.mousePosition = default;
        }

        /// <summary>Loads a scene at once, as the start of the game does.</summary>
        public static void Load(string scene)
        {
            pendingLoad = scene;
            LoadPending();
        }

        /// <summary>Takes the object and all under it out of the scene, as a prefab asset.</summary>
        public static void Prefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform) Prefab(child.gameObject);
        }

        /// <summary>Presses the mouse at a screen point; the next frame sends OnMouseDown.</summary>
        public static void Press(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            pressPending = true;
        }

        public static void Move(Vector3 screenPoint) => Input.mousePosition = screenPoint;

        /// <summary>Releases the mouse; the next frame sends OnMouseUp to the object pressed.</summary>
        public static void Release() => releasePending = true;

        /// <summary>Runs one frame: Start, mouse, Update, coroutines and Invokes, contacts, a load.</summary>
        public static void Frame()
        {
            frame++;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awake && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    b.Call("Start");
                }
            Mouse();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && !b.destroyed && b.gameObject.activeInHierarchy) b.Call("Update");
            RunTimers();
            Contacts();
            LoadPending();
        }

        internal static void LoadLevel(string scene) => pendingLoad = scene;

        internal static void Log(string text)
        {
            if (building) return;
            string line = Now.ToString("0.00", CultureInfo.InvariantCulture) + " " + text;
            Trace.Add(line);
            Out?.WriteLine(line);
        }

        /// <summary>
        /// Gives Awake to each component not yet awake on the object and on everything under it that
        /// is active in hierarchy; sounds set to play on awake start then.
        /// </summary>
        internal static void Awaken(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            AwakenOne(go);
            foreach (Transform child in go.transform) Awaken(child.gameObject);
        }

        static void AwakenOne(GameObject go)
        {
            foreach (Component c in go.components.ToList())
            {
                if (c.awake) continue;
                c.awake = true;
                if (c is MonoBehaviour b) b.Call("Awake");
                if (c is AudioSource s && s.playOnAwake) s.Play();
            }
        }

        /// <summary>Coroutines stop when their object is no longer active in hierarchy.</summary>
        internal static void StopRoutines() =>
            timers.RemoveAll(t => t.routine != null && !t.owner.gameObject.activeInHierarchy);

        internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, double delay) =>
            timers.Add(new Timer { owner = owner, method = method, routine = routine, due = Now + delay });

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            // A plain yield waits for the next frame.
            double wait = routine.Current is WaitForSeconds w ? w.seconds : FrameTime / 2;
            Schedule(owner, null, routine, wait);
        }

        internal static GameObject Copy(GameObject original)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.activeSelf };
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component clone = c.Clone();
                clone.gameObject = copy;
                clone.awake = false;
                if (clone is MonoBehaviour b) b.started = false;
                copy.components.Add(clone);
            }
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Transform child in original.transform)
                Copy(child.gameObject).transform.parent = copy.transform;
            return copy;
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(GameObject go, string message, object argument = null)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (go.activeInHierarchy && !b.destroyed) b.Call(message, argument);
        }

        static void Mouse()
        {
            if (pressPending)
            {
                pressPending = false;
                held = Hit(Camera.main.ScreenToWorldPoint(Input.mousePosition));
                if (held) Send(held, "OnMouseDown");
            }
            else if (held && !releasePending) Send(held, "OnMouseDrag");
            if (releasePending)
            {
                releasePending = false;
                if (held) Send(held, "OnMouseUp");
                held = null;
            }
        }

        /// <summary>The object of the enabled collider nearest the point and within its radius.</summary>
        static GameObject Hit(Vector3 point) =>
            LiveColliders()
                .Select(c => (c, d: Distance(c.transform.position, point)))
                .Where(x => x.d < x.c.radius)
                .OrderBy(x => x.d)
                .Select(x => x.c.gameObject)
                .FirstOrDefault();

        static List<Collider2D> LiveColliders() =>
            objects.Where(o => o.activeInHierarchy)
                   .SelectMany(o => o.components.OfType<Collider2D>())
                   .Where(c => c.enabled)
                   .ToList();

        static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

        static void RunTimers()
        {
            while (true)
            {
                Timer next = null;
                foreach (Timer t in timers)
                    if (t.due <= Now + 1e-4 && (next == null || t.due < next.due)) next = t;
                if (next == null) return;
                timers.Remove(next);
                if (next.routine != null) Resume(next.owner, next.routine);
                else next.owner.Call(next.method);
            }
        }

        /// <summary>
        /// Pairs of live colliders closer than their radii together that did not touch at the end of
        /// the frame before get OnTriggerEnter2D, each side with the other's collider.
        /// </summary>
        static void Contacts()
        {
            List<Collider2D> live = LiveColliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    if (Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b))) entered.Add((a, b));
                }
            touching = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                Send(a.gameObject, "OnTriggerEnter2D", b);
                Send(b.gameObject, "OnTriggerEnter2D", a);
            }
        }

        /// <summary>
        /// Destroys every object not kept, with its timers; then the builder makes the scene and sets
        /// every field untraced, and only then does each active object get Awake, in creation order.
        /// </summary>
        static void LoadPending()
        {
            if (pendingLoad == null) return;
            string scene = pendingLoad;
            pendingLoad = null;
            foreach (GameObject o in objects.Where(o => !o.Root().keep).ToList())
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
                objects.Remove(o);
            }
            timers.RemoveAll(t => t.owner.destroyed);
            touching.Clear();
            if (!held) held = null;
            Application.loadedLevelName = scene;
            Log("scene " + scene);
            building = true;
            builders[scene]();
            building = false;
            foreach (GameObject o in objects.ToList())
                if (o.activeInHierarchy) AwakenOne(o);
        }
    }
}
