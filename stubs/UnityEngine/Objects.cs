// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform and
// MonoBehaviour, following the hierarchy, lookup and message rules of the design.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>An object tests false once destroyed, or when null.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Copies a prefab or scene object, components and children, into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Copy((GameObject)original);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            Engine.Awaken(copy);
            return copy;
        }

        /// <summary>Keeps the target's root object, and so all under it, through scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.Root().keep = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        internal bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Log((value ? "show " : "hide ") + name);
            if (value) Engine.Awaken(this);
            else Engine.StopRoutines();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy) Engine.Awaken(this);
            return c;
        }

        internal GameObject Root() => transform.parent == null ? this : transform.parent.gameObject.Root();

        /// <summary>The first object active in hierarchy with this name, at any depth.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        internal bool awake;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();
    }

    /// <summary>
    /// World position is the parent's world position plus localPosition; the parents' rotation and
    /// scale are not applied.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>A direct child with this name, active or not.</summary>
        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class MonoBehaviour : Component
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal bool started;

        /// <summary>Calls the named parameterless method once `time` more seconds have run.</summary>
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, null, time);

        /// <summary>Runs the routine to its first yield at once, then on the frame clock.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

        /// <summary>Calls the method this script declares under that name, if it declares one.</summary>
        internal void Call(string method, object argument = null)
        {
            int count = argument == null ? 0 : 1;
            if (!methods.TryGetValue((GetType(), method, count), out MethodInfo m))
            {
                m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count && x.DeclaringType != typeof(MonoBehaviour));
                methods[(GetType(), method, count)] = m;
            }
            try
            {
                m?.Invoke(this, argument == null ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
