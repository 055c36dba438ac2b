// Stand-in for Unity's player loop: the host (the example or a test) builds the objects a scene would
// hold, then plays frames and the mouse through this class. Each frame: Start, physics (fixed steps of
// 0.02 s), mouse messages, Start, Update, coroutines and Invokes, then the destructions due.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static float frameTime = 0.02f;

        /// <summary>Plays frames for that many seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--) Frame();
        }

        /// <summary>Presses the left button with the pointer at a world point, for one frame.</summary>
        public static void Press(Vector3 world) { World.pressPending = true; Move(world); }

        /// <summary>Moves the pointer to a world point, for one frame.</summary>
        public static void Move(Vector3 world)
        {
            World.mousePosition = Camera.main.WorldToScreenPoint(world);
            World.mousePosition.z = 0f;
            Frame();
        }

        public static void Release() { World.releasePending = true; Frame(); }

        /// <summary>Clears the world between runs: every object, the time and frame time, the mouse and PlayerPrefs.</summary>
        public static void Reset()
        {
            foreach (GameObject root in World.roots.ToArray()) World.DestroyNow(root);
            World.behaviours.Clear();
            World.destroyQueue.Clear();
            World.kept.Clear();
            World.contacts.Clear();
            World.time = World.physicsTime = 0;
            frameTime = 0.02f;
            World.frame = 0;
            World.mouseDownFrame = -1;
            World.pressPending = World.releasePending = false;
            World.pressed = null;
            World.sceneName = "";
            PlayerPrefs.ints.Clear();
        }

        public static void Frame()
        {
            World.frame++;
            World.deltaTime = frameTime;
            double step = Math.Round((double)frameTime, 6);
            World.time += step;
            World.StartPass();
            // Fixed steps are always 0.02 s here; Unity's step is Time.fixedDeltaTime, 0.02 s by
            // default but changeable.
            for (World.physicsTime += step; World.physicsTime >= 0.02 - 1e-9; World.physicsTime -= 0.02) World.PhysicsStep();

            if (World.pressPending)
            {
                World.pressPending = false;
                World.mouseDownFrame = World.frame;
                World.pressed = World.HitTest();
                World.SendAll(World.pressed, "OnMouseDown");
            }
            else if (World.releasePending)
            {
                World.releasePending = false;
                World.SendAll(World.pressed, "OnMouseUp");
                World.pressed = null;
            }
            else World.SendAll(World.pressed, "OnMouseDrag");

            World.StartPass();
            MonoBehaviour[] scripts = World.behaviours.OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour b in scripts)
                if (b.started && World.Running(b)) b.Send("Update");
            // Due coroutines resume across all scripts by resume time, then by when they yielded.
            var dueRoutines = scripts.SelectMany(b => b.coroutines.Where(co => !co.stopped && co.Due).Select(co => (b, co)))
                .OrderBy(p => p.co.resumeAt).ThenBy(p => p.co.yieldOrder).ToList();
            foreach (var (b, co) in dueRoutines)
                if (!co.stopped) co.Step(b);
            foreach (MonoBehaviour b in scripts)
                foreach (World.Invocation call in b.invocations.ToArray())
                    if (!b.destroyed && call.Due) call.Run();

            var due = World.destroyQueue.Where(d => d.due <= World.time + 1e-6).ToList();
            World.destroyQueue.RemoveAll(due.Contains);
            foreach (var d in due) World.DestroyNow(d.obj);
        }
    }

    /// <summary>The engine's state: the scene's objects, time, mouse and trigger contacts.</summary>
    internal static class World
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<(Object obj, double due)> destroyQueue = new List<(Object, double)>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static List<(CircleCollider2D, CircleCollider2D)> contacts = new List<(CircleCollider2D, CircleCollider2D)>();
        internal static double time, physicsTime;
        internal static float deltaTime = 0.02f;
        internal static long frame, mouseDownFrame = -1;
        internal static Vector3 mousePosition;
        internal static bool pressPending, releasePending;
        internal static GameObject pressed;
        internal static string sceneName = "";

        /// <summary>Start for the scripts enabled since the last pass, before physics and again before Update.</summary>
        internal static void StartPass()
        {
            foreach (MonoBehaviour b in behaviours.OfType<MonoBehaviour>().ToArray())
                if (!b.started && b.awoken && Running(b)) { b.started = true; b.Send("Start"); }
        }

        internal static bool Running(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed && go.activeInHierarchy) m.Awaken();
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour m) { StopCoroutines(m); m.Send("OnDisable"); }
            foreach (Transform child in go.transform.children)
                if (child.gameObject.active) Deactivate(child.gameObject);
        }

        static void StopCoroutines(MonoBehaviour m)
        {
            foreach (Coroutine co in m.coroutines) co.stopped = true;
            m.coroutines.Clear();
        }

        /// <summary>
        /// No OnDisable or OnDestroy is sent to destroyed scripts here; Unity calls both.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.destroyed = true;
                Transform parent = go.transform.parentTransform;
                if (parent == null) roots.Remove(go); else parent.children.Remove(go.transform);
                kept.Remove(go);
                return;
            }
            var component = (Component)obj;
            component.destroyed = true;
            if (!component.gameObject.destroyed && !(component is Transform)) component.gameObject.components.Remove(component);
            if (component is Behaviour b) behaviours.Remove(b);
            if (component is MonoBehaviour m) { StopCoroutines(m); m.invocations.Clear(); }
        }

        internal static void SendAll(GameObject go, string message, object arg = null)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed) m.Send(message, arg);
        }

        /// <summary>The object of the topmost enabled collider under the pointer: nearest the camera, then newest.</summary>
        internal static GameObject HitTest()
        {
            Vector3 p = Camera.main.ScreenToWorldPoint(mousePosition);
            CircleCollider2D hit = null;
            // Only circle colliders can be hit here; Unity's mouse messages use any collider.
            foreach (CircleCollider2D c in behaviours.OfType<CircleCollider2D>())
            {
                if (!Running(c)) continue;
                Vector3 d = c.center - p;
                if (d.x * d.x + d.y * d.y > c.worldRadius * c.worldRadius) continue;
                if (hit == null || c.transform.position.z <= hit.transform.position.z) hit = c;
            }
            return hit == null ? null : hit.gameObject;
        }

        /// <summary>Trigger messages for overlapping circles: at least one a trigger, at least one on an
        /// object with a Rigidbody2D. Both objects' scripts get them, enabled or not.</summary>
        internal static void PhysicsStep()
        {
            CircleCollider2D[] colliders = behaviours.OfType<CircleCollider2D>().Where(Running).ToArray();
            var now = new List<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    CircleCollider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    Vector3 d = a.center - b.center;
                    float reach = a.worldRadius + b.worldRadius;
                    if (d.x * d.x + d.y * d.y < reach * reach) now.Add((a, b));
                }
            List<(CircleCollider2D, CircleCollider2D)> before = contacts;
            contacts = now;
            foreach (var (a, b) in now) Contact(a, b, before.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var (a, b) in before)
                if (!now.Contains((a, b))) Contact(a, b, "OnTriggerExit2D");
        }

        static void Contact(CircleCollider2D a, CircleCollider2D b, string message)
        {
            if (!a.gameObject.destroyed) SendAll(a.gameObject, message, b);
            if (!b.gameObject.destroyed) SendAll(b.gameObject, message, a);
        }

        internal class Invocation
        {
            readonly MonoBehaviour owner;
            readonly string method;
            readonly float rate;
            readonly long frame = World.frame;
            double due;

            internal Invocation(MonoBehaviour owner, string method, double due, float rate)
            {
                this.owner = owner; this.method = method; this.due = due; this.rate = rate;
            }

            internal bool Due { get { return World.frame > frame && World.time >= due - 1e-6; } }

            /// <summary>Calls the parameterless method of that name.</summary>
            internal void Run()
            {
                if (rate > 0f) due += rate; else owner.invocations.Remove(this);
                MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) MonoBehaviour.Call(m, owner, null);
            }
        }
    }
}
