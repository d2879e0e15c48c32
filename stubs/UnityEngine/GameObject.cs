// Stand-in for the Unity engine: GameObject (hierarchy lookup, components, tags, activity).
#pragma warning disable SYSLIB0050 // NonSerialized/Serializable flags decide what Unity copies
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool prefab;   // a placeholder prefab: kept outside the scene, never found
        string m_tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, false, true) { }

        internal GameObject(string name, bool prefab, bool withTransform)
        {
            this.name = name;
            this.prefab = prefab;
            if (withTransform) { components.Add(new Transform { go = this }); Player.objects.Add(this); }
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public bool CompareTag(string tag) { return m_tag == tag; }

        // The Unity 3 property: reads and sets the object's own active flag.
        public bool active { get { return activeSelf; } set { SetActive(value, false); } }
        public void SetActiveRecursively(bool state) { SetActive(state, true); }

        void SetActive(bool state, bool recursive)
        {
            if (recursive) foreach (GameObject g in Tree()) g.activeSelf = state;
            else activeSelf = state;
            if (state) foreach (GameObject g in Tree()) foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb) Player.Awaken(mb);
        }

        internal GameObject Root { get { Transform t = transform; while (t.parentT != null) t = t.parentT; return t.gameObject; } }
        internal bool InScene { get { return !destroyed && !Root.prefab; } }
        internal bool activeInHierarchy
        {
            get { for (Transform t = transform; t != null; t = t.parentT) if (!t.gameObject.activeSelf) return false; return InScene; }
        }
        internal string Path { get { Transform p = transform.parentT; return p == null ? name : p.gameObject.Path + "/" + name; } }

        // This object and all below it, parents before children.
        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform c in transform.children.ToArray()) foreach (GameObject g in c.gameObject.Tree()) yield return g;
        }

        // Unity's Find: a path walks from a root or below one, a bare name matches anywhere; only active objects are
        // found. With no scene files, a path where nothing exists at all is created as empty objects.
        public static GameObject Find(string name) { return Player.Lookup(name, true, false); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Player.objects.Where(g => g.m_tag == tag && g.activeInHierarchy).ToArray();
        }

        public Component AddComponent(Type componentType) { return Attach(componentType, true); }

        internal Component Attach(Type type, bool fill)
        {
            if (type == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Player.behaviours.Add(mb);
                if (fill) Placeholders.Fill(mb);
                Player.Awaken(mb);
            }
            return c;
        }

        // A component type the object lacks is added, as the scene would have given it.
        public Component GetComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type)) return null;
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            if (type == typeof(Renderer)) type = typeof(MeshRenderer);
            else if (type == typeof(Collider)) type = typeof(BoxCollider);
            if (type.IsAbstract || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
            return Attach(type, true);
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (c.GetType().Name == type) return c;
            return GetComponent(Player.TypeNamed(type));
        }

        // Components of the type on this object and below it, on active objects only unless includeInactive.
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            return Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
    }

    // Public engine-typed fields that a scene would have set get blank stand-ins, as missing art does.
    static class Placeholders
    {
        internal static void Fill(MonoBehaviour mb)
        {
            for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || (f.Attributes & System.Reflection.FieldAttributes.NotSerialized) != 0 || f.GetValue(mb) != null) continue;
                    Type ft = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                    if (!typeof(Object).IsAssignableFrom(ft) || ft.Assembly != typeof(Object).Assembly || ft.IsAbstract) continue;
                    if (ft == typeof(MonoBehaviour) || ft == typeof(Behaviour) || ft == typeof(Component) || ft == typeof(Object)) continue;
                    Object blank = Blank(ft, f.Name, mb.gameObject);
                    if (f.FieldType.IsArray) { Array a = Array.CreateInstance(ft, 1); a.SetValue(blank, 0); f.SetValue(mb, a); }
                    else f.SetValue(mb, blank);
                }
        }

        // An asset is a new blank named after the field; a GameObject is an inactive prefab outside
        // the scene; a component sits on a new child object named after the field.
        static Object Blank(Type type, string name, GameObject owner)
        {
            if (type == typeof(GameObject)) return new GameObject(name, true, true) { activeSelf = false };
            if (typeof(Component).IsAssignableFrom(type))
            {
                var child = new GameObject(name);
                child.transform.SetParentRaw(owner.transform);
                return child.GetComponent(type);
            }
            return Player.Asset(type, name);
        }
    }
}
