// Stand-in for the Unity engine: ray casts against box colliders, and layer names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider m_collider;
        internal Vector3 m_point;
        internal float m_distance;

        public Collider collider { get { return m_collider; } }
        public Transform transform { get { return m_collider != null ? m_collider.transform : null; } }
        public Vector3 point { get { return m_point; } }
        public float distance { get { return m_distance; } }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water" };

        // Built-in layers keep Unity's numbers; any other name gets the next free user layer (8 on).
        public static int NameToLayer(string layerName)
        {
            int i = names.IndexOf(layerName);
            // Unity returns -1 for a name that is not defined; here such a name is registered and
            // given a layer.
            if (i >= 0 && layerName != "") return i;
            while (names.Count < 8) names.Add("");
            names.Add(layerName);
            return names.Count - 1;
        }
    }

    public static class Physics
    {
        const int DefaultLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, DefaultLayers); }

        // The object the input script puts under a pressed finger is hit first; otherwise the nearest
        // box collider along the ray.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            GameObject target = Player.target;
            if (target != null && target.activeInHierarchy && (layerMask & (1 << target.layer)) != 0)
            {
                bool had = target.components.Exists(x => x is Collider);
                Collider c = target.GetComponent<Collider>();
                if (!had) c.forcedOnly = true;   // added for this hit only; plain rays pass through it
                float t;
                Vector3 point = c is BoxCollider b && Hit(b, origin, dir, out t) ? origin + dir * t : target.transform.position;
                hitInfo = new RaycastHit { m_collider = c, m_point = point, m_distance = (point - origin).magnitude };
                return true;
            }
            float best = distance;
            // Other collider types are never hit here, unlike Unity, where a ray can hit any
            // enabled collider.
            foreach (GameObject g in Player.objects.ToArray())
            {
                if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
                foreach (Component comp in g.components)
                    if (comp is BoxCollider box && box.enabled && !box.forcedOnly && Hit(box, origin, dir, out float t) && t <= best)
                    {
                        best = t;
                        hitInfo = new RaycastHit { m_collider = box, m_point = origin + dir * t, m_distance = t };
                    }
            }
            return hitInfo.m_collider != null;
        }

        // Slab test in the box's own space: the box is the collider's center and size, scaled by the
        // object's world scale and turned by its world rotation.
        internal static bool Hit(BoxCollider box, Vector3 origin, Vector3 dir, out float t)
        {
            Transform tr = box.transform;
            Vector3 s = tr.lossyScale;
            Quaternion inv = Quaternion.Inverse(tr.rotation);
            Vector3 c = tr.position + tr.rotation * Vector3.Scale(box.center, s);
            Vector3 o = inv * (origin - c), d = inv * dir;
            Vector3 h = Vector3.Scale(box.size, s) * 0.5f;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, hh = { Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
            float near = 0, far = float.PositiveInfinity;
            t = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-9f) { if (oo[i] < -hh[i] || oo[i] > hh[i]) return false; continue; }
                float a = (-hh[i] - oo[i]) / dd[i], b = (hh[i] - oo[i]) / dd[i];
                if (a > b) { float x = a; a = b; b = x; }
                near = Math.Max(near, a); far = Math.Min(far, b);
                if (near > far) return false;
            }
            // A ray that starts inside the box hits it at distance 0 here; Unity ray casts do not
            // detect a collider that contains the origin.
            t = near;
            return true;
        }

        /// <summary>
        /// Empty body: the two colliders go on colliding, unlike Unity, which stops collisions
        /// between them.
        /// </summary>
        public static void IgnoreCollision(Collider collider1, Collider collider2) { }
    }
}
