// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour: only
// the members the game's scripts and the host call. Not Unity; see Host.cs for the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return id; }

        /// <summary>Clones the whole hierarchy of original (a GameObject) with its components' field
        /// values; the clone is a root at position.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be cloned here, and a component makes this cast throw; Unity
            // clones the component's object and returns the clone's matching component.
            var source = (GameObject)(Object)original;
            GameObject copy = source.Clone(null);
            copy.name = source.name + "(Clone)";
            // The rotation argument is ignored and the clone keeps the original's angle; Unity
            // gives the clone the rotation passed in.
            copy.transform.localPosition = position;
            if (copy.activeSelf) World.Activate(copy);
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null) World.destroyQueue.Add((obj, World.time + t));
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            Transform t = obj is Component c ? c.transform : ((GameObject)obj).transform;
            while (t.parent != null) t = t.parent;
            World.kept.Add(t.gameObject);
        }

        internal Object CloneFields() { var copy = (Object)MemberwiseClone(); copy.id = ++lastId; return copy; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            World.roots.Add(this);
        }
        GameObject() { }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) World.Activate(this);
            if (was && !activeInHierarchy) World.Deactivate(this);
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        internal Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is Behaviour b) World.behaviours.Add(b);
            if (c is MonoBehaviour m && activeInHierarchy) m.Awaken();
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject root in World.roots.ToArray())
            {
                GameObject found = root.FindActive(name);
                if (found != null) return found;
            }
            return null;
        }

        GameObject FindActive(string name)
        {
            if (!active || destroyed) return null;
            if (this.name == name) return this;
            foreach (Transform child in transform.children)
            {
                GameObject found = child.gameObject.FindActive(name);
                if (found != null) return found;
            }
            return null;
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject { name = name, tag = tag, active = active };
            foreach (Component c in components)
            {
                // Fields are copied as they stand, so a reference into the original hierarchy
                // still points at the original; Unity remaps such references to the clone's
                // objects.
                var cc = (Component)c.CloneFields();
                cc.gameObject = copy;
                copy.components.Add(cc);
                if (cc is MonoBehaviour m) m.ResetState();
                if (cc is Behaviour b) World.behaviours.Add(b);
            }
            var t = copy.transform;
            t.children = new List<Transform>();
            t.parentTransform = parent;
            if (parent == null) World.roots.Add(copy); else parent.children.Add(t);
            foreach (Transform child in transform.children) child.gameObject.Clone(t);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                bool was = isEnabled;
                isEnabled = value;
                // Turning a script off sends no OnDisable here; Unity sends it.
                if (!was && value && this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy) b.Send("OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<World.Invocation> invocations = new List<World.Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal void ResetState() { awoken = started = false; coroutines = new List<Coroutine>(); invocations = new List<World.Invocation>(); }

        internal void Awaken()
        {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (enabled && !destroyed) Send("OnEnable");
        }

        /// <summary>Calls the message method of that name, private or public, with arg when it takes one.</summary>
        internal void Send(string message, object arg = null)
        {
            var key = (GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = GetType(); m == null && t != null; t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == message && candidate.GetParameters().Length <= 1 && (m == null || candidate.GetParameters().Length == 1)) m = candidate;
                methods[key] = m;
            }
            if (m != null) Call(m, this, m.GetParameters().Length == 1 ? new[] { arg } : null);
        }

        internal static void Call(MethodInfo m, object target, object[] args)
        {
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // A coroutine starts here even on an inactive object; Unity refuses it with an error.
            var co = new Coroutine(routine);
            coroutines.Add(co);
            co.Step(this);
            return co;
        }

        public void Invoke(string methodName, float time) { invocations.Add(new World.Invocation(this, methodName, World.time + time, 0f)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invocations.Add(new World.Invocation(this, methodName, World.time + time, repeatRate)); }
        public void CancelInvoke() { invocations.Clear(); }
    }
}
