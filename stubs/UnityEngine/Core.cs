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
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public enum KeyCode { None = 0, Backspace = 8, Escape = 27, Space = 32, Menu = 319 }

    public static class Input
    {
        static readonly List<Touch> s_touches = new List<Touch>();
        static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
        static bool s_mouseHeld;
        static bool s_mouseDown;
        static bool s_mouseUp;

        public static Vector3 mousePosition;
        public static bool multiTouchEnabled = true;
        public static int touchCount { get { return s_touches.Count; } }
        public static Touch[] touches { get { return s_touches.ToArray(); } }
        public static Touch GetTouch(int index) { return s_touches[index]; }

        public static bool GetMouseButton(int button) { return button == 0 && s_mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_mouseUp; }
        public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKey(KeyCode key) { return s_keysDown.Contains(key); }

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

        public static void pressKey(KeyCode key) { s_keysDown.Add(key); }

        internal static void endFrame()
        {
            s_keysDown.Clear();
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

        internal static void reset() { s_touches.Clear(); s_keysDown.Clear(); s_mouseHeld = s_mouseDown = s_mouseUp = false; }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static float dpi = 160f;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout;
        public static bool fullScreen = true;
        public static bool autorotateToPortrait;
        public static bool autorotateToPortraitUpsideDown;
        public static bool autorotateToLandscapeLeft = true;
        public static bool autorotateToLandscapeRight = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
        public static bool isEditor;
        public static bool runInBackground;
        public static bool isMobilePlatform = true;
        public static string version = "1.0";
        public static string lastOpenedURL;
        public static bool m_quitRequested;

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
        public static string dataPath { get { return persistentDataPath; } }
        public static string temporaryCachePath { get { return persistentDataPath; } }
        public static string loadedLevelName { get { return EngineLoop.m_loadedScene; } }

        public static void LoadLevel(string name) { EngineLoop.requestScene(name); }
        public static void OpenURL(string url) { lastOpenedURL = url; Debug.Log("OpenURL " + url); }
        public static void Quit() { m_quitRequested = true; }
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
                        else if (parts[0] == "f") s_prefs[key] = float.Parse(value, CultureInfo.InvariantCulture);
                        else s_prefs[key] = value;
                    }
                }
                return s_prefs;
            }
        }

        // forgets what was read, so that the file is read again (a new start of the program)
        public static void reload() { s_prefs = null; }

        public static void SetInt(string key, int value) { prefs[key] = value; Save(); }
        public static void SetFloat(string key, float value) { prefs[key] = value; Save(); }
        public static void SetString(string key, string value) { prefs[key] = value ?? string.Empty; Save(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); Save(); }
        public static void DeleteAll() { prefs.Clear(); Save(); }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in prefs)
            {
                string type = kv.Value is int ? "i" : (kv.Value is float ? "f" : "s");
                string value = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                lines.Add(type + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(value));
            }
            File.WriteAllLines(filePath, lines);
        }
    }

    public class TextAsset : Object
    {
        public string text = string.Empty;
        public byte[] bytes = new byte[0];
    }

    // no asset files here: each path answers a blank placeholder asset of the asked type, named after the path
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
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
        public static T[] LoadAll<T>(string path) where T : Object { return new T[] { Load<T>(path) }; }
        public static void UnloadUnusedAssets() { }
        public static void UnloadAsset(Object assetToUnload) { }

        internal static void clearCache() { s_cache.Clear(); }
    }

    public static class Debug
    {
        public static bool m_quiet = Environment.GetEnvironmentVariable("GAME_LOG") == null;
        public static void Log(object message) { if (!m_quiet) Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Log(message); }
        public static void LogError(object message) { Log(message); }
        public static void LogException(Exception e) { Log(e); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier = "stand-in-device";
        public static string deviceModel = "stand-in";
        public static int systemMemorySize = 4096;
        public static int graphicsMemorySize = 1024;
        public static int processorCount = Environment.ProcessorCount;
        public static string operatingSystem = "Linux";
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }

    public struct LayerMask
    {
        static readonly List<string> s_layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value;
        public static int NameToLayer(string layerName)
        {
            int i = s_layers.IndexOf(layerName);
            if (i < 0) { s_layers.Add(layerName); i = s_layers.Count - 1; }
            return i;
        }
        public static string LayerToName(int layer) { return layer >= 0 && layer < s_layers.Count ? s_layers[layer] : string.Empty; }
        public static int GetMask(params string[] names) { int m = 0; foreach (string n in names) m |= 1 << NameToLayer(n); return m; }
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int v) { LayerMask m = new LayerMask(); m.value = v; return m; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
        public static int antiAliasing;
        public static ShadowQuality shadows = ShadowQuality.All;
        public static float shadowDistance = 50f;
        public static void SetQualityLevel(int index) { }
    }

    public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }
}
