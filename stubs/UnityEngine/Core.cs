// Stand-in for Unity's Time, Input, Screen, Application, PlayerPrefs, Resources, Debug and friends.
// Time, Input and Screen are set by the host's loop; PlayerPrefs persists to a file under
// Application.persistentDataPath, which the environment variable GAME_DATA_PATH points at a folder;
// Resources.Load answers a blank placeholder asset named after its path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float unscaledTime;
        public static float realtimeSinceStartup;
        public static float timeSinceLevelLoad;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        public static int frameCount;

        internal static void beginFrame(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            unscaledTime += dt;
            realtimeSinceStartup += dt;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            frameCount++;
        }

        internal static void reset()
        {
            time = deltaTime = unscaledDeltaTime = unscaledTime = realtimeSinceStartup = timeSinceLevelLoad = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public static class Input
    {
        static readonly List<Touch> s_touches = new List<Touch>();
        static bool s_mouseHeld;
        static bool s_mouseDown;
        static bool s_mouseUp;

        public static Vector3 mousePosition;
        public static int touchCount { get { return s_touches.Count; } }
        public static Touch[] touches { get { return s_touches.ToArray(); } }

        /// <summary>
        /// Only button 0 ever reads as held, driven by setTouch, unlike Unity, which tracks each
        /// mouse button.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && s_mouseHeld; }

        // the host puts a finger on the screen for this frame: phase Began, Moved or Ended
        public static void setTouch(Vector2 position, TouchPhase phase)
        {
            Touch t = new Touch();
            t.position = position;
            t.phase = phase;
            t.tapCount = 1;
            t.deltaPosition = s_touches.Count > 0 ? position - s_touches[0].position : Vector2.zero;
            s_touches.Clear();
            s_touches.Add(t);
            mousePosition = position;
            s_mouseDown = phase == TouchPhase.Began;
            s_mouseUp = phase == TouchPhase.Ended;
            s_mouseHeld = phase != TouchPhase.Ended;
        }

        internal static void endFrame()
        {
            s_mouseDown = false;
            if (s_touches.Count > 0 && (s_touches[0].phase == TouchPhase.Ended || s_touches[0].phase == TouchPhase.Canceled))
            {
                s_touches.Clear();
                s_mouseUp = false;
                s_mouseHeld = false;
            }
            else if (s_touches.Count > 0)
            {
                Touch t = s_touches[0];
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                s_touches[0] = t;
            }
            else s_mouseUp = false;
        }

        internal static void reset() { s_touches.Clear(); s_mouseHeld = s_mouseDown = s_mouseUp = false; }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Application
    {
        public static string lastOpenedURL;

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "game-data");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(string name) { EngineLoop.requestScene(name); }
        /// <summary>
        /// Only records and logs the URL, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { lastOpenedURL = url; Debug.Log("OpenURL " + url); }
    }

    // PlayerPrefs kept in a file, one "type key value" entry a line, under Application.persistentDataPath
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_prefs;
        static string s_loadedFrom;

        static string filePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, object> prefs
        {
            get
            {
                string path = filePath;
                if (s_prefs != null && s_loadedFrom == path) return s_prefs;
                s_prefs = new Dictionary<string, object>();
                s_loadedFrom = path;
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length != 3) continue;
                        string key = Uri.UnescapeDataString(parts[1]);
                        string value = Uri.UnescapeDataString(parts[2]);
                        if (parts[0] == "i") s_prefs[key] = int.Parse(value, CultureInfo.InvariantCulture);
                        else s_prefs[key] = value;
                    }
                }
                return s_prefs;
            }
        }

        // forgets what was read, so that the file is read again (a new start of the program)
        public static void reload() { s_prefs = null; }

        /// <summary>
        /// Each set rewrites the whole file at once, while Unity keeps changes in memory until Save
        /// or quit.
        /// </summary>
        public static void SetInt(string key, int value) { prefs[key] = value; Save(); }
        public static void SetString(string key, string value) { prefs[key] = value ?? string.Empty; Save(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in prefs)
            {
                string type = kv.Value is int ? "i" : "s";
                string value = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                lines.Add(type + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(value));
            }
            File.WriteAllLines(filePath, lines);
        }
    }

    // no asset files here: each path answers a blank placeholder asset of the asked type, named after the path
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        /// <summary>
        /// Load without a type gives a GameObject here, and a path with no asset still gives a new
        /// blank object, where Unity returns null.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance;
            string key = type.FullName + ":" + path;
            Object asset;
            if (s_cache.TryGetValue(key, out asset) && asset != null) return asset;
            if (type == typeof(GameObject)) asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1), true, true);
            else asset = (Object)Activator.CreateInstance(type, true);
            if (type != typeof(GameObject)) asset.name = path.Substring(path.LastIndexOf('/') + 1);
            s_cache[key] = asset;
            return asset;
        }

        internal static void clearCache() { s_cache.Clear(); }
    }

    public static class Debug
    {
        /// <summary>
        /// Logging goes to standard error only when GAME_LOG is set, unlike Unity, which always
        /// logs.
        /// </summary>
        public static bool m_quiet = Environment.GetEnvironmentVariable("GAME_LOG") == null;
        public static void Log(object message) { if (!m_quiet) Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Log(message); }
    }

    public struct LayerMask
    {
        static readonly List<string> s_layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string layerName)
        {
            int i = s_layers.IndexOf(layerName);
            // An unknown name is added as a new layer and its index returned, where Unity returns
            // -1.
            if (i < 0) { s_layers.Add(layerName); i = s_layers.Count - 1; }
            return i;
        }
    }
}
