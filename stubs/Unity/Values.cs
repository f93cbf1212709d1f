// Stand-in for the Unity engine (not the real engine): value types and the static engine services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        internal Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Color
    {
        internal float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
    }

    public struct Bounds
    {
        internal Vector3 mn, mx;
        internal Bounds(Vector3 min, Vector3 max) { mn = min; mx = max; }
        public Vector3 min { get { return mn; } }
        public Vector3 max { get { return mx; } }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android }

    public enum KeyCode { Escape = 27 }

    public static class Application
    {
        public static string loadedLevelName { get { return Runtime.loadedLevelName; } }
        /// <summary>The stand-in's setting (tests may set IPhonePlayer or Android).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
        public static bool runInBackground { get; set; }
        /// <summary>As Unity: the load happens at the end of the current frame.</summary>
        public static void LoadLevel(string name) { Runtime.pendingLevel = name; }
        /// <summary>
        /// In this stub the URL is only written to Runtime.Out as "OpenURL &lt;url&gt;", which the
        /// tests search for; Unity opens it with the system browser.
        /// </summary>
        public static void OpenURL(string url) { Runtime.Out.WriteLine("OpenURL " + url); }
        /// <summary>
        /// Here Quit only sets Runtime.quit, whereas Unity closes the running player.
        /// </summary>
        public static void Quit() { Runtime.quit = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, whereas Unity reports the current screen or window
        /// size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get { return Runtime.deltaTime; } }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Runtime.keysDown.Contains(key); }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error here; Unity sends Debug.Log to its console and the player log.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message == null ? "Null" : message.ToString()); }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder asset (not in the scene), one per path.</summary>
        public static Object Load(string path) { return Runtime.LoadAsset(path, path.StartsWith("Texture/") ? typeof(Texture2D) : typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return Runtime.LoadAsset(path, typeof(T)) as T; }
    }

    /// <summary>Kept in a JSON file (env PLAYERPREFS_FILE, default playerprefs.json), saved on every set.</summary>
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static string file;
        static Dictionary<string, object> data;

        /// <summary>The file; setting it makes the next access read that file.</summary>
        public static string path
        {
            get
            {
                if (file == null)
                {
                    string env = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                    file = string.IsNullOrEmpty(env) ? "playerprefs.json" : env;
                }
                return file;
            }
            set { lock (gate) { file = value; data = null; } }
        }

        static Dictionary<string, object> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, object>();
                if (File.Exists(path))
                {
                    using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                        foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                            data[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : (object)p.Value.GetString();
                }
                return data;
            }
        }

        static void Set(string key, object value)
        {
            lock (gate)
            {
                Data[key] = value;
                File.WriteAllText(path, JsonSerializer.Serialize(data));
            }
        }

        public static bool HasKey(string key) { lock (gate) return Data.ContainsKey(key); }
        public static int GetInt(string key) { lock (gate) return Data.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static string GetString(string key) { lock (gate) return Data.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
    }
}
