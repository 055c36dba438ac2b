// Stand-in for Unity's built-in components the scripts use: renderers, 2D colliders and body,
// Animator, audio, particles and the orthographic camera. Nothing is drawn or heard; each keeps the
// state that Unity would report.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        public Vector2 offset;

        internal Vector3 center { get { return transform.TransformPoint(offset); } }
        internal float worldRadius
        {
            get { Vector3 s = transform.lossyScale; return radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Abs(s.y)); }
        }
    }

    public class Rigidbody2D : Component { }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        readonly HashSet<string> triggers = new HashSet<string>();
        /// <summary>
        /// A trigger stays set here once set; Unity clears it when a transition uses it.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); }
        /// <summary>True once the trigger of that name was set: how the host sees it.</summary>
        public bool GetBool(string name) { return triggers.Contains(name); }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        double startedAt = -1;

        public bool isPlaying
        {
            get { return startedAt >= 0 && clip != null && (loop || World.time < startedAt + clip.length); }
        }
        public void Play() { startedAt = World.time; }
        public void Stop() { startedAt = -1; }
    }

    public class ParticleSystem : Component
    {
        public bool loop = true;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Screen size and orthographic size are fixed here; Unity takes them from the display and
        /// the camera's settings.
        /// </summary>
        const float width = 1280f, height = 720f, orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                return (Camera)World.behaviours.Find(b => b is Camera c && c.enabled && !c.destroyed
                    && c.tag == "MainCamera" && c.gameObject.activeInHierarchy);
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float unit = orthographicSize / (height / 2f);
            Vector3 p = transform.position;
            return new Vector3(p.x + (screen.x - width / 2f) * unit, p.y + (screen.y - height / 2f) * unit, p.z + screen.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            float unit = orthographicSize / (height / 2f);
            Vector3 p = transform.position;
            return new Vector3((world.x - p.x) / unit + width / 2f, (world.y - p.y) / unit + height / 2f, world.z - p.z);
        }
    }
}
