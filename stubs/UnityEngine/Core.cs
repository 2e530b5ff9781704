// Stand-in for the Unity engine (not Unity itself): objects, components, transforms, the lifecycle
// messages called by name, and a frame loop that a host runs in place of the engine's player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree((GameObject)(Object)original, null, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, (Component)pair.Value, map);
            // Unlike Unity, whose copy keeps the original's active state, this stub always
            // activates the copy, so copies of an inactive prefab play.
            copy.SetActive(true);
            return (T)(Object)copy;
        }

        private static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name + (parent == null ? "(Clone)" : "")) { layer = original.layer };
            copy.SetActive(false);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var c in original.components)
                map[c] = copy.AddComponent(c.GetType());
            foreach (var child in original.transform.children)
                CloneTree(child.gameObject, copy.transform, map).SetActive(child.gameObject.activeSelf);
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var value = f.GetValue(from);
                    f.SetValue(to, value is Object o && map.TryGetValue(o, out var mapped) ? mapped : value);
                }
            if (to is MonoBehaviour mb)
                mb.awoken = mb.started = false;
        }

        /// <summary>The T components of active objects.</summary>
        public static T[] FindObjectsOfType<T>() =>
            Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();

        public static void Destroy(Object obj)
        {
            // Unity defers destruction to the end of the frame and calls OnDisable first; this
            // stub removes the object at once and sends only OnDestroy.
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList())
                    Destroy(child.gameObject);
                foreach (var c in go.components.ToList())
                    Destroy(c);
                go.transform.parent = null;
                go.destroyed = true;
                Engine.objects.Remove(go);
            }
            else if (obj is Component c && c.gameObject.components.Remove(c) && c is MonoBehaviour mb && mb.awoken)
                Engine.Send(mb, "OnDestroy");
        }
    }

    public class GameObject : Object
    {
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        private bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Deactivating sends no OnDisable here, and because Wake runs once per behaviour,
            // reactivating sends no second OnEnable, unlike Unity.
            active = value;
            if (activeInHierarchy)
                Engine.Wake(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour mb)
                Engine.Wake(mb);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>The first T on this object, then on its parents.</summary>
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found)
                    return found;
            return default;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled here calls neither OnEnable nor OnDisable, as Unity would; it only gates
        /// Start and the frame messages.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;

        public Transform parent
        {
            get => _parent;
            // Unlike Unity's parent setter, which keeps the world position, this one keeps
            // localPosition, so the world position moves with the new parent.
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    /// <summary>
    /// The engine's player loop, for hosts and tests: Frame runs one frame, Reset empties the scene.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            objects.Clear();
            Physics2D.contacts.Clear();
            Input.Clear();
            Time.time = 0f;
        }

        public static void Frame()
        {
            var live = Behaviours();
            foreach (var mb in live.Where(mb => !mb.started && mb.enabled))
            {
                mb.started = true;
                Send(mb, "Start");
            }
            // FixedUpdate runs exactly once per frame here, whereas Unity's player runs it zero or
            // more times per frame on a fixed timestep.
            Broadcast(live, "FixedUpdate");
            Physics2D.Step();
            Broadcast(Behaviours(), "Update");
            Input.Clear();
            Time.time += Time.deltaTime;
        }

        private static List<MonoBehaviour> Behaviours() =>
            objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

        private static void Broadcast(List<MonoBehaviour> behaviours, string message)
        {
            foreach (var mb in behaviours)
                if (mb.enabled && mb.started && mb.gameObject.components.Contains(mb))
                    Send(mb, message);
        }

        internal static void Wake(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                Wake(mb);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeInHierarchy)
                    Wake(child.gameObject);
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (mb.awoken)
                return;
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled)
                Send(mb, "OnEnable");
        }

        /// <summary>
        /// Calls the message method found first from the most derived type up, whatever its access.
        /// An exception it throws is printed, and the frame goes on.
        /// </summary>
        internal static void Send(Component target, string message, object argument = null)
        {
            var type = target.GetType();
            if (!messages.TryGetValue((type, message), out var method))
            {
                for (var t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
