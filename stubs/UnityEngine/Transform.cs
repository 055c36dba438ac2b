// Stand-in for Unity's Transform: position, rotation about z and scale in a parent hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        float angle; // the z angle as set, unnormalised, so that a tween can turn past 360

        public Transform parent { get { return parentTransform; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        internal float worldAngle { get { return parent == null ? angle : angle + parent.worldAngle; } }

        public Vector3 localEulerAngles { get { return new Vector3(0f, 0f, Normalize(angle)); } set { angle = value.z; } }
        public Vector3 eulerAngles
        {
            get { return new Vector3(0f, 0f, Normalize(worldAngle)); }
            set { angle = value.z - (parent == null ? 0f : parent.worldAngle); }
        }

        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = parent == null ? new Vector3(1f, 1f, 1f) : parent.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        /// <summary>Keeps the world position, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            float turn = worldAngle;
            if (parent == null) World.roots.Remove(gameObject); else parent.children.Remove(this);
            bool was = gameObject.activeInHierarchy;
            parentTransform = newParent;
            if (newParent == null) World.roots.Add(gameObject); else newParent.children.Add(this);
            // World position and angle are kept but localScale is left as it was; Unity's
            // SetParent also changes the local scale to keep the world scale.
            position = world;
            eulerAngles = new Vector3(0f, 0f, turn);
            if (was && !gameObject.activeInHierarchy) World.Deactivate(gameObject);
            if (!was && gameObject.activeInHierarchy) World.Activate(gameObject);
        }

        internal Vector3 TransformPoint(Vector3 local)
        {
            Vector3 p = Rotate(new Vector3(local.x * localScale.x, local.y * localScale.y, local.z * localScale.z), angle) + localPosition;
            return parent == null ? p : parent.TransformPoint(p);
        }

        internal Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 p = Rotate((parent == null ? world : parent.InverseTransformPoint(world)) - localPosition, -angle);
            return new Vector3(Divide(p.x, localScale.x), Divide(p.y, localScale.y), Divide(p.z, localScale.z));
        }

        static float Divide(float a, float b) { return b == 0f ? 0f : a / b; }
        static float Normalize(float degrees) { float d = degrees % 360f; return d < 0f ? d + 360f : d; }

        static Vector3 Rotate(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180.0, cos = Math.Cos(r), sin = Math.Sin(r);
            return new Vector3((float)(v.x * cos - v.y * sin), (float)(v.x * sin + v.y * cos), v.z);
        }
    }
}
