// Stand-in for the Unity engine: the base Object (Unity's "destroyed equals null"), Instantiate and Destroy.
#pragma warning disable SYSLIB0050 // NonSerialized/Serializable flags decide what Unity copies
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_name = "";
        internal bool destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        // As in Unity, a destroyed object tests false and compares equal to null.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = !a, bn = !b;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && !this; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original) { return Cloner.Clone(original); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Cloner.Clone(original);
            Transform t = copy is GameObject g ? g.transform : copy is Component c ? c.transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        // Destroy takes effect at the end of the frame, DestroyImmediate at once.
        public static void Destroy(Object obj) { Player.QueueDestroy(obj); }
        public static void DestroyObject(Object obj) { Player.QueueDestroy(obj); }
        public static void DestroyImmediate(Object obj) { Player.DestroyNow(obj); }

        // The first component of the type on an active scene object, or null when the scene has none.
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject g in Player.objects)
                if (g.activeInHierarchy) foreach (Component c in g.components) if (c && type.IsInstanceOfType(c)) return c;
            return null;
        }

        internal Object RawCopy() { return (Object)MemberwiseClone(); }
    }

    // Instantiate: copies the object, its children and components. Engine components keep all their
    // state; scripts get a fresh instance with their public fields copied (as Unity serializes them);
    // references into the copied tree point at the copies.
    static class Cloner
    {
        internal static Object Clone(Object original)
        {
            if (original is GameObject g) return CloneTree(g, null);
            if (original is Component c) { var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance); CloneTree(c.gameObject, map); return (Object)map[c]; }
            Object copy = original.RawCopy();
            copy.name = original.name + "(Clone)";
            Player.assets.Add(copy);
            return copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            map = map ?? new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var made = new List<GameObject>();
            GameObject root = Copy(src, null, map, made);
            root.name = src.name + "(Clone)";
            if (src.prefab) root.activeSelf = true;
            foreach (GameObject go in made)
                foreach (Component c in go.components) Remap(c, map);
            foreach (GameObject go in made)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb) Player.behaviours.Add(mb);
            foreach (GameObject go in made)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb) Player.Awaken(mb);
            return root;
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
        {
            var go = new GameObject(src.name, false, false);
            go.activeSelf = src.activeSelf; go.tag = src.tag; go.layer = src.layer;
            map[src] = go; made.Add(go);
            foreach (Component c in src.components)
            {
                Component n;
                if (c is MonoBehaviour) n = CopyScript(c);
                else
                {
                    n = (Component)c.RawCopy();
                    if (n is Transform t) { t.children = new List<Transform>(); t.parentT = null; }
                }
                n.go = go; n.destroyed = false;
                go.components.Add(n);
                map[c] = n;
            }
            Player.objects.Add(go);
            if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
            foreach (Transform child in src.transform.children.ToArray()) Copy(child.gameObject, go.transform, map, made);
            return go;
        }

        static Component CopyScript(Component src)
        {
            Type type = src.GetType();
            Component n;
            try { n = (Component)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { n = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type); }
            ((Behaviour)n).enabled = ((Behaviour)src).enabled;
            ((MonoBehaviour)n).useGUILayout = ((MonoBehaviour)src).useGUILayout;
            // Only public fields are copied; unlike Unity, private fields marked SerializeField
            // keep whatever the fresh instance gave them.
            for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if ((f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly && Serialized(f.FieldType))
                    {
                        object v = f.GetValue(src);
                        // A List field is copied by reference, so the clone and the original share
                        // one list, unlike Unity, where the clone gets its own list.
                        f.SetValue(n, v is Array a ? a.Clone() : v);
                    }
            return n;
        }

        static bool Serialized(Type t)
        {
            if (t.IsArray) t = t.GetElementType();
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return true;
            // Any List<T> counts as copied whatever T is, while Unity copies a list only when its
            // element type is one it can serialize.
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || ((t.Attributes & TypeAttributes.Serializable) != 0 && !typeof(IEnumerable).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t));
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object to)) f.SetValue(c, to);
                    else if (v is Object[] arr)
                        for (int i = 0; i < arr.Length; i++)
                            if (arr[i] is Object e && map.TryGetValue(e, out Object te) && arr.GetType().GetElementType().IsInstanceOfType(te)) arr[i] = te;
                }
        }
    }
}
