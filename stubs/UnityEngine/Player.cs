// Stand-in for the Unity engine: the player (build scene list, frame loop, input script, screen record).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Player
    {
        public sealed class Drawing
        {
            internal Drawing(string kind, string path, Rect rect, string text, bool visible) { Kind = kind; Path = path; Rect = rect; Text = text; Visible = visible; }
            public string Kind { get; }
            public string Path { get; }
            public Rect Rect { get; }
            public string Text { get; }
            public bool Visible { get; }
        }

        sealed class Routine { internal MonoBehaviour owner; internal IEnumerator it; internal float wake; internal int frame; internal Coroutine handle = new Coroutine(), waitFor; }

        internal const float Step30 = 1f / 30;
        static IDictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> assets = new List<Object>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static bool building, quitNotified;
        internal static List<Drawing> records = new List<Drawing>();
        static List<Drawing> drawn = new List<Drawing>();
        internal static MonoBehaviour current;
        internal static int width = 480, height = 320, pendingLevel = -1;
        internal static float time;
        internal static bool quitRequested;
        internal static Touch[] touches = new Touch[0];
        internal static GameObject target;   // the object the script puts under the finger
        internal static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static int LoadedScene { get; private set; } = -1;
        public static bool HasQuit { get { return quitRequested; } }
        public static int Frame { get; private set; }
        public static IReadOnlyList<Drawing> Drawn { get { return drawn; } }

        public static void SetScenes(IDictionary<int, Action> sceneList) { scenes = sceneList; }

        // Finds or creates the object at path, then adds each script.
        public static void Add(string path, params Type[] scripts)
        {
            GameObject go = Lookup(path, true, true);
            foreach (Type t in scripts) go.AddComponent(t);
        }

        public static int Main(string[] args)
        {
            int w = 480, h = 320;
            string file = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--screen" && i + 1 < args.Length)
                {
                    string[] p = args[++i].ToLowerInvariant().Split('x');
                    w = int.Parse(p[0]); h = int.Parse(p[1]);
                }
                else file = args[i];
            }
            Reset(w, h);
            Load(0);
            TextReader reader = file != null ? File.OpenText(file) : Console.In;
            string line;
            while (!HasQuit && (line = reader.ReadLine()) != null) Run(line);
            return 0;
        }

        public static void Reset(int width = 480, int height = 320)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Clear();
            assets.Clear();
            Resources.Clear();
            Player.width = width; Player.height = height;
            time = 0; Frame = 0; LoadedScene = -1; pendingLevel = -1;
            quitRequested = false; quitNotified = false;
            keysHeld.Clear(); keysDown.Clear(); keysUp.Clear();
            drawn = new List<Drawing>();
            PlayerPrefs.Reload();
        }

        static void Clear()
        {
            // The old scene's objects are marked destroyed without OnDestroy being sent, which
            // Unity does on a scene load.
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); destroyQueue.Clear(); pendingAwake.Clear(); routines.Clear();
            touches = new Touch[0]; target = null; current = null;
        }

        // Ends the current scene (all its objects; statics stay) and builds scene n.
        public static void Load(int scene)
        {
            if (!scenes.TryGetValue(scene, out Action build)) { Console.WriteLine("[player] no scene " + scene); return; }
            Clear();
            drawn = new List<Drawing>();
            LoadedScene = scene;
            building = true;
            try { build(); } finally { building = false; }
            foreach (MonoBehaviour mb in pendingAwake.ToArray()) Awaken(mb);
            pendingAwake.Clear();
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames && !HasQuit; i++) RunFrame(new Touch[0], null, null);
        }

        public static void RunScript(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                if (HasQuit) break;
                Run(line);
            }
        }

        // One input-script line.
        public static void Run(string line)
        {
            string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) return;
            int nums = 0;
            while (nums < w.Length - 1 && float.TryParse(w[w.Length - 1 - nums], NumberStyles.Float, CultureInfo.InvariantCulture, out _)) nums++;
            float N(int i) { return float.Parse(w[i], CultureInfo.InvariantCulture); }
            string path = string.Join(" ", w.Skip(1).Take(w.Length - 1 - nums));
            switch (w[0])
            {
                case "wait": Step(w.Length > 1 ? (int)N(1) : 1); break;
                case "touch": Tap(null, new Vector2(N(1), N(2))); break;
                case "tap":
                    {
                        if (nums > 2) { path = string.Join(" ", w.Skip(1).Take(w.Length - 3)); nums = 2; }
                        GameObject go = Lookup(path, false, true);
                        if (go == null) { Console.WriteLine("[player] no object at " + path); break; }
                        Tap(go, nums == 2 ? new Vector2(N(w.Length - 2), N(w.Length - 1)) : ScreenPositionOf(go));
                        break;
                    }
                case "drag":
                    {
                        if (nums > 5) { path = string.Join(" ", w.Skip(1).Take(w.Length - 6)); nums = 5; }
                        if (nums < 4) { Console.WriteLine("[player] bad line: " + line); break; }
                        int first = w.Length - nums;
                        GameObject go = Lookup(path, false, true);
                        if (go == null) { Console.WriteLine("[player] no object at " + path); break; }
                        Drag(go, new Vector2(N(first), N(first + 1)), new Vector2(N(first + 2), N(first + 3)), nums == 5 ? (int)N(first + 4) : 10);
                        break;
                    }
                case "key":
                    if (!Enum.TryParse(w[1], true, out KeyCode key)) { Console.WriteLine("[player] unknown key " + w[1]); break; }
                    keysHeld.Add(key); keysDown.Add(key);
                    RunFrame(new Touch[0], null, null);
                    keysHeld.Remove(key); keysUp.Add(key);
                    break;
                case "screen": Console.Write(ScreenText()); break;
                case "quit": quitRequested = true; break;
                default: Console.WriteLine("[player] unknown command: " + line.Trim()); break;
            }
            NotifyQuit();
        }

        static Touch MakeTouch(TouchPhase phase, Vector2 pos, Vector2 delta)
        {
            return new Touch { m_phase = phase, m_position = pos, m_deltaPosition = delta, m_tapCount = 1, m_deltaTime = Step30 };
        }

        static void Tap(GameObject go, Vector2 pos)
        {
            RunFrame(new[] { MakeTouch(TouchPhase.Began, pos, Vector2.zero) }, go, "onGUIDown");
            RunFrame(new[] { MakeTouch(TouchPhase.Ended, pos, Vector2.zero) }, go, null);
        }

        static void Drag(GameObject go, Vector2 a, Vector2 b, int frames)
        {
            RunFrame(new[] { MakeTouch(TouchPhase.Began, a, Vector2.zero) }, go, "onGUIDown");
            Vector2 step = (b - a) / Math.Max(frames, 1), at = a;
            for (int i = 1; i <= frames; i++)
            {
                Vector2 next = i == frames ? b : a + step * i;
                RunFrame(new[] { MakeTouch(TouchPhase.Moved, next, next - at) }, go, "onGUIMoved");
                at = next;
            }
            RunFrame(new[] { MakeTouch(TouchPhase.Ended, b, Vector2.zero) }, go, null);
        }

        // Where a tap with no coordinates lands: the middle of the object's last GUI record, else its
        // world position seen through the first active camera, else the middle of the screen.
        static Vector2 ScreenPositionOf(GameObject go)
        {
            string path = go.Path;
            Drawing d = drawn.LastOrDefault(r => r.Path == path);
            if (d != null)
            {
                float cy = d.Rect.y + d.Rect.height / 2;
                return new Vector2(d.Rect.x + d.Rect.width / 2, d.Kind == "texture" ? cy : height - cy);
            }
            foreach (GameObject g in objects)
                if (g.activeInHierarchy && g.components.FirstOrDefault(c => c is Camera) is Camera cam && cam.enabled)
                    return cam.WorldToScreen(go.transform.position) ?? new Vector2(width / 2f, height / 2f);
            return new Vector2(width / 2f, height / 2f);
        }

        static void RunFrame(Touch[] frameTouches, GameObject under, string message)
        {
            if (HasQuit) return;
            Frame++;
            // Time runs on the frame count alone, 1/30 second per frame, not on the real clock as
            // in Unity.
            time = (float)(Frame / 30.0);
            touches = frameTouches; target = under;
            try
            {
                if (message != null && under != null && under.activeInHierarchy) Deliver(under, message, frameTouches[0]);
                foreach (MonoBehaviour mb in behaviours.ToArray())
                    if (!mb.started && Live(mb))
                    {
                        if (!mb.awoken) Awaken(mb);
                        mb.started = true;
                        Call(mb, "Start");
                    }
                // FixedUpdate runs exactly once per frame, right before Update; in Unity it runs
                // on its own fixed step, zero or more times per frame.
                foreach (string m in new[] { "FixedUpdate", "Update" })
                    foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Live(mb)) Call(mb, m);
                StepRoutines();
                foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Live(mb)) Call(mb, "LateUpdate");
                records = new List<Drawing>();
                // OnGUI is called once per frame here, while Unity calls it several times per
                // frame, once for each layout, repaint and input event.
                foreach (MonoBehaviour mb in behaviours.ToArray())
                    if (mb.started && Live(mb)) { current = mb; GUI.BeginPass(); Call(mb, "OnGUI"); }
                current = null;
                RecordGUIElements();
                drawn = records;
                foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
                destroyQueue.Clear();
                NotifyQuit();
                if (pendingLevel >= 0 && !HasQuit) { int n = pendingLevel; pendingLevel = -1; Load(n); }
            }
            finally { touches = new Touch[0]; target = null; current = null; keysDown.Clear(); keysUp.Clear(); }
        }

        static void RecordGUIElements()
        {
            foreach (GameObject g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is GUITexture t && t.enabled) records.Add(new Drawing("texture", g.Path, t.pixelInset, "", true));
            foreach (GameObject g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is GUIText t && t.enabled) records.Add(new Drawing("guitext", g.Path, new Rect(), t.text ?? "", !string.IsNullOrEmpty(t.text)));
        }

        static void NotifyQuit()
        {
            if (!HasQuit || quitNotified) return;
            quitNotified = true;
            foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.gameObject.InScene) Call(mb, "OnApplicationQuit");
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        // onGUIDown / onGUIMoved go to the scripts of an object that was on screen last frame, with a
        // Touch or an iPhoneTouch as each method declares.
        static void Deliver(GameObject go, string message, Touch touch)
        {
            string path = go.Path;
            bool shown = drawn.Any(d => d.Path == path);
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                MethodInfo m = FindMethod(mb.GetType(), message, 1);
                if (m == null) continue;
                if (!shown) { if (message == "onGUIDown") Console.WriteLine("[player] " + path + " is not on screen"); return; }
                Type p = m.GetParameters()[0].ParameterType;
                object arg = p == typeof(iPhoneTouch) ? new iPhoneTouch { t = touch } : (object)touch;
                Invoke(mb, m, new[] { arg });
            }
        }

        static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name + args), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[(type, name + args)] = found;
        }

        static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m != null) Invoke(mb, m, null);
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                if (m.Invoke(mb, args) is IEnumerator e) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException ex) { Report(mb.GetType().Name + "." + m.Name, ex.InnerException); }
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        static void Report(string where, Exception e)
        {
            // Only the first stack-trace line is printed, where Unity logs the full trace.
            string at = (e.StackTrace ?? "").Split('\n')[0].Trim();
            Console.Error.WriteLine("[exception] " + where + ": " + e.GetType().Name + ": " + e.Message + " " + at);
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed) return;
            // During a scene build, Awake waits until the whole scene is built, whereas Unity
            // calls Awake as soon as the component is added to an active object.
            if (building) { pendingAwake.Add(mb); return; }
            if (!mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator it)
        {
            var r = new Routine { owner = owner, it = it };
            if (Advance(r)) routines.Add(r);
            return r.handle;
        }

        static bool Advance(Routine r)
        {
            r.frame = Frame; r.wake = 0; r.waitFor = null;
            bool more;
            try { more = r.it.MoveNext(); }
            catch (Exception e) { Report(r.owner.GetType().Name + " coroutine", e); more = false; }
            if (!more) { r.handle.done = true; return false; }
            if (r.it.Current is WaitForSeconds w) r.wake = time + w.seconds;
            else if (r.it.Current is Coroutine c) r.waitFor = c;
            return true;
        }

        static void StepRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.frame == Frame || (r.waitFor != null && !r.waitFor.done) || time + 1e-4f < r.wake) continue;
                if (!Advance(r)) routines.Remove(r);
            }
        }

        internal static void QueueDestroy(Object o) { if (o && !destroyQueue.Contains(o)) destroyQueue.Add(o); }

        // Lists are updated before the destroyed flag is set: a destroyed Object equals any other.
        internal static void DestroyNow(Object o)
        {
            if (!o) return;
            if (o is GameObject g)
            {
                // Objects are removed without any OnDisable or OnDestroy call to their scripts,
                // unlike Unity, which sends both.
                g.transform.SetParentRaw(null);
                foreach (GameObject x in g.Tree().ToList())
                {
                    objects.Remove(x);
                    foreach (Component c in x.components) { if (c is MonoBehaviour mb) behaviours.Remove(mb); }
                    foreach (Component c in x.components) c.destroyed = true;
                    x.destroyed = true;
                }
            }
            else if (o is Component c)
            {
                // Destroying a Transform is ignored without a message; Unity refuses it too but
                // logs an error.
                if (c is Transform) return;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb) behaviours.Remove(mb);
                c.destroyed = true;
            }
            else { assets.Remove(o); o.destroyed = true; }
        }

        internal static T Asset<T>(string name) where T : Object { return (T)Asset(typeof(T), name); }

        internal static Object Asset(Type type, string name)
        {
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            assets.Add(o);
            return o;
        }

        internal static Type TypeNamed(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type t in SafeTypes(a)) if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
            return null;
        }

        static Type[] SafeTypes(Assembly a) { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } }

        // The scene object at a path ("A/B/C" from a root or below one, "/A/B/C" from a root, a bare name
        // anywhere). Inactive objects are skipped unless includeInactive; when nothing at all is there and
        // create is set, the missing objects are made from a root, empty and active.
        internal static GameObject Lookup(string path, bool create, bool includeInactive)
        {
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            List<GameObject> level;
            int depth = 1;
            if (parts.Length == 1 && !path.StartsWith("/")) level = objects.Where(g => g.InScene && g.name == parts[0]).ToList();
            else
            {
                level = objects.Where(g => g.InScene && g.transform.parentT == null && g.name == parts[0]).ToList();
                for (; depth < parts.Length && level.Count > 0; depth++)
                {
                    var next = level.SelectMany(g => g.transform.children).Select(t => t.gameObject).Where(g => g.name == parts[depth]).ToList();
                    if (next.Count == 0) break;
                    level = next;
                }
            }
            GameObject best = level.FirstOrDefault(g => g.activeInHierarchy);
            if (depth == parts.Length && level.Count > 0) return best ?? (includeInactive ? level[0] : null);
            // As in Unity, "A/B" may also start below a root ("/A/B" may not); what is missing is made from a root.
            if (parts.Length > 1 && !path.StartsWith("/"))
            {
                var found = objects.Where(g => g.InScene && g.name == parts[parts.Length - 1] && EndsWith(g.transform, parts)).ToList();
                GameObject live = found.FirstOrDefault(g => g.activeInHierarchy);
                if (found.Count > 0) return live ?? (includeInactive ? found[0] : null);
            }
            if (!create) return null;
            GameObject at = best ?? level.FirstOrDefault();
            if (at == null) depth = 0;
            for (; depth < parts.Length; depth++)
            {
                var made = new GameObject(parts[depth]);
                if (at != null) made.transform.SetParentRaw(at.transform);
                at = made;
            }
            return at;
        }

        static bool EndsWith(Transform t, string[] parts)
        {
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parentT)
                if (t == null || t.gameObject.name != parts[i]) return false;
            return true;
        }

        // What is on screen after the last frame, one line per visible thing, in draw order.
        public static string ScreenText()
        {
            var sb = new StringBuilder();
            sb.Append("== screen: scene ").Append(LoadedScene).Append(" ==\n");
            foreach (Drawing d in drawn)
            {
                if (!d.Visible) continue;
                string at = "(" + (int)Math.Round(d.Rect.x) + ", " + (int)Math.Round(d.Rect.y) + ")";
                string size = (int)Math.Round(d.Rect.width) + "x" + (int)Math.Round(d.Rect.height);
                string text = "\"" + d.Text.Replace("\n", "\\n") + "\"";
                switch (d.Kind)
                {
                    case "box": sb.Append("quad ").Append(d.Path).Append(' ').Append(at).Append(' ').Append(size); break;
                    case "label": if (d.Text == "") continue; sb.Append("text ").Append(d.Path).Append(' ').Append(at).Append(' ').Append(text); break;
                    case "window": sb.Append("window ").Append(d.Path).Append(' ').Append(at).Append(' ').Append(size).Append(' ').Append(text); break;
                    case "texture": sb.Append("texture ").Append(d.Path).Append(' ').Append(at).Append(' ').Append(size); break;
                    case "guitext": sb.Append("guitext ").Append(d.Path).Append(' ').Append(text); break;
                }
                sb.Append('\n');
            }
            return sb.ToString();
        }
    }
}
