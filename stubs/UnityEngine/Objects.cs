// Stand-in for the Unity engine, written for this game's scripts: objects, components, messages,
// coroutines, the frame and the scenes, with no rendering. Host is the part that the program plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only a whole GameObject can be destroyed here: a Component argument fails the cast,
        /// while Unity would remove just that component. As in Unity, the removal waits for the end
        /// of the frame.
        /// </summary>
        public static void Destroy(Object obj) => Host.doomed.Add((GameObject)obj);

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        /// <summary>
        /// The rotation argument is ignored, and Awake is sent to every copied component even on
        /// inactive objects, where Unity waits until the object is active.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            List<Component> made = new List<Component>();
            GameObject copy = original.Copy(null, made);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            foreach (Component c in made) Host.Send(c, "Awake");
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable message is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Host.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        internal GameObject Copy(Transform parent, List<Component> made)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            foreach (Component c in components)
            {
                Component k = c.CopyTo(copy);
                copy.components.Add(k);
                made.Add(k);
            }
            foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform, made);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal Component CopyTo(GameObject copy)
        {
            Component k = (Component)MemberwiseClone();
            k.gameObject = copy;
            k.started = false;
            return k;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition { get; set; }
        /// <summary>
        /// Always world forward whatever the object's orientation, unlike Unity.
        /// </summary>
        public Vector3 forward => new Vector3(0, 0, 1);

        public Transform parent
        {
            get => _parent;
            set
            {
                Vector3 kept = position;
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
                position = kept;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform GetChild(int index) => children[index];
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);
    }

    public class MonoBehaviour : Component
    {
        public bool enabled { get; set; } = true;
        public void StartCoroutine(IEnumerator routine) => Host.Step(new Host.Routine { owner = this, steps = routine });
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Send(this, methodName));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Host
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public double wake; }

        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static string pending;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static double time => frame * (double)Time.deltaTime;

        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Debug.Log("Scene " + name + " is not in the host's table");
                return;
            }
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Remove(o);
            scene = name;
            build();
        }

        public static void Prefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            foreach (Component c in Live())
                if (!c.started)
                {
                    // Start goes to disabled behaviours too, while Unity holds it back until they
                    // are enabled.
                    c.started = true;
                    Send(c, "Start");
                }
            Physics.Step();
            foreach (Component c in Live())
                if (c.started && (c as MonoBehaviour)?.enabled != false) Send(c, "Update");
            foreach (Routine r in routines.ToList())
                if (frame > r.frame && time >= r.wake - 1e-6) Step(r);
            foreach (GameObject o in doomed) Remove(o);
            doomed.Clear();
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        public static void Reset()
        {
            foreach (GameObject o in objects.ToList()) Remove(o);
            doomed.Clear();
            routines.Clear();
            pending = null;
            Input.axes.Clear();
        }

        internal static List<Component> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || !r.steps.MoveNext()) return;
            r.frame = frame;
            r.wake = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
            routines.Add(r);
        }

        internal static object Send(Component c, string message, params object[] args)
        {
            (Type, string) key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo m))
                methods[key] = m = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Component c in o.components) c.destroyed = true;
            foreach (Transform child in o.transform.children) Remove(child.gameObject);
        }
    }
}
