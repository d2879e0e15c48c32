// Stand-in for the Unity engine: Application, Time, Debug, Resources and file-backed PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.StandIn; } }
        public static void LoadLevel(int index) { Player.pendingLevel = index; }
        /// <summary>
        /// Only prints the URL to standard output, unlike Unity, which opens it in the system
        /// browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
        public static void Quit() { Player.quitRequested = true; }
    }

    public static class Time
    {
        public static float time { get { return Player.time; } }
        /// <summary>
        /// Always a fixed 1/30 second here, unlike Unity, where deltaTime is the measured length of
        /// the last frame.
        /// </summary>
        public static float deltaTime { get { return Player.Step30; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
    }

    // No art here: loads give blank stand-ins, guessed from the folder ("Font/", "Sound/", a prefab
    // folder), else a texture.
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out Object o) && o) return o;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (path.StartsWith("Font/")) o = Player.Asset<Font>(name);
            else if (path.StartsWith("Sound/")) o = Player.Asset<AudioClip>(name);
            else if (path.IndexOf("Prefab", StringComparison.OrdinalIgnoreCase) >= 0) o = new GameObject(name, true, true) { activeSelf = false };
            else o = Player.Asset<Texture2D>(name);
            // Never returns null: a missing asset still gives a blank object, unlike Unity, which
            // returns null when nothing is at the path.
            return loaded[path] = o;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            return new[] { systemTypeInstance == typeof(GameObject) ? new GameObject(name, true, true) { activeSelf = false } : Player.Asset(systemTypeInstance, name) };
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            IEnumerable<Object> all = Player.objects.Cast<Object>().Concat(Player.objects.SelectMany(g => g.components)).Concat(Player.assets);
            return all.Where(o => o && type.IsInstanceOfType(o)).ToArray();
        }

        internal static void Clear() { loaded.Clear(); }
    }

    // Kept in a file (PLAYERPREFS_FILE, else under $HOME), written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string file;

        internal static string DefaultFile()
        {
            string env = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (!string.IsNullOrEmpty(env)) return env;
            string app = System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name ?? "player";
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin", app + ".prefs");
        }

        internal static void Reload()
        {
            file = DefaultFile();
            values = new Dictionary<string, object>();
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), v = Unescape(p[2]);
                values[key] = p[0] == "i" ? (object)int.Parse(v) : v;
            }
        }

        static Dictionary<string, object> Values { get { if (values == null) Reload(); return values; } }

        static void Set(string key, object v)
        {
            Values[key] = v;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            // Unity writes prefs to disk on quit or on PlayerPrefs.Save; here every set rewrites
            // the whole file at once.
            File.WriteAllLines(file, values.Select(kv => (kv.Value is int ? "i" : "s") + "\t" + Escape(kv.Key) + "\t" + Escape(kv.Value.ToString())), new UTF8Encoding(false));
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
    }
}
