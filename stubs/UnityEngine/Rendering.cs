// Stand-in for Unity's rendering and animation: state only (nothing is drawn). The Camera converts
// screen and world points for real (orthographic).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Color = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.sceneObjects())
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    foreach (Component c in go.m_components) if (c is Camera && ((Camera)c).enabled) return (Camera)c;
                }
                return null;
            }
        }

        public float orthographicSize = 5f;
        public bool orthographic = true;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = Color.black;
        public RenderTexture targetTexture;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unitsPerPixel = orthographicSize * 2f / Screen.height;
            Vector3 local = new Vector3((p.x - Screen.width * 0.5f) * unitsPerPixel, (p.y - Screen.height * 0.5f) * unitsPerPixel, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float pixelsPerUnit = Screen.height / (orthographicSize * 2f);
            return new Vector3(local.x * pixelsPerUnit + Screen.width * 0.5f, local.y * pixelsPerUnit + Screen.height * 0.5f, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
        public Vector3 WorldToViewportPoint(Vector3 p) { return ScreenToViewportPoint(WorldToScreenPoint(p)); }
        public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z)); }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), transform.forward); }

        public void Render() { }
    }

    public class Texture : Object
    {
        public int width = 16;
        public int height = 16;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        Color[] m_pixels;

        public Texture2D() : this(16, 16) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; m_pixels = new Color[width * height]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        public static Texture2D whiteTexture { get { Texture2D t = new Texture2D(4, 4); for (int i = 0; i < t.m_pixels.Length; i++) t.m_pixels[i] = Color.white; return t; } }

        public void SetPixel(int x, int y, Color c) { m_pixels[y * width + x] = c; }
        public Color GetPixel(int x, int y) { return m_pixels[y * width + x]; }
        public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
        public void SetPixels(Color[] colors) { Array.Copy(colors, m_pixels, Math.Min(colors.Length, m_pixels.Length)); }
        public void Apply() { }
        // the renderer's pixels: blank, there is no renderer
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Resize(int w, int h) { width = w; height = h; m_pixels = new Color[w * h]; }
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }

        // a real PNG of the pixels (uncompressed deflate blocks)
        public byte[] EncodeToPNG() { return PngWriter.encode(width, height, m_pixels); }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public bool Create() { return true; }
        public void Release() { }
        public static RenderTexture GetTemporary(int width, int height, int depth) { return new RenderTexture(width, height, depth); }
        public static void ReleaseTemporary(RenderTexture t) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;
        public Bounds bounds;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = pivot;
            s.name = texture != null ? texture.name : string.Empty;
            return s;
        }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot); }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = Vector2.one;
        public Shader shader;
        public int renderQueue;

        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { color = source.color; mainTexture = source.mainTexture; shader = source.shader; name = source.name; }

        readonly System.Collections.Generic.Dictionary<string, Color> m_colors = new System.Collections.Generic.Dictionary<string, Color>();
        public void SetColor(string propertyName, Color c) { if (propertyName == "_Color") color = c; m_colors[propertyName] = c; }
        public Color GetColor(string propertyName) { Color c; return propertyName == "_Color" ? color : (m_colors.TryGetValue(propertyName, out c) ? c : Color.white); }
        readonly System.Collections.Generic.Dictionary<string, float> m_floats = new System.Collections.Generic.Dictionary<string, float>();
        public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; }
        public float GetFloat(string propertyName) { float v; return m_floats.TryGetValue(propertyName, out v) ? v : 0f; }
        public void SetTexture(string propertyName, Texture t) { mainTexture = t; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
    }

    public class Font : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];
        public Bounds bounds;
        public int vertexCount { get { return vertices.Length; } }
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public Material sharedMaterial;
        public Material[] materials = new Material[0];
        public Material[] sharedMaterials = new Material[0];
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool receiveShadows = true;
        public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        internal override void afterCopy() { material = new Material(material); }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
        public bool flipY;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
        public Mesh sharedMesh;
    }

    public class LineRenderer : Renderer
    {
        public int positionCount;
        public float startWidth;
        public float endWidth;
        public Color startColor;
        public Color endColor;
        public bool useWorldSpace = true;
        Vector3[] m_positions = new Vector3[0];

        public void SetVertexCount(int count) { positionCount = count; Array.Resize(ref m_positions, count); }
        public void SetPosition(int index, Vector3 position) { if (index >= m_positions.Length) SetVertexCount(index + 1); m_positions[index] = position; }
        public Vector3 GetPosition(int index) { return m_positions[index]; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }

    public class TrailRenderer : Renderer { public float time; public void Clear() { } }

    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
        public Font font;
        public int fontSize;
    }

    // a particle system keeps whether it plays
    public class ParticleSystem : Component
    {
        bool m_playing;
        public bool isPlaying { get { return m_playing; } }
        public bool isStopped { get { return !m_playing; } }
        public bool loop;
        public float startSize = 1f;
        public float startLifetime = 1f;
        public float startSpeed = 1f;
        public Color startColor = Color.white;
        public float duration = 1f;
        public EmissionModule emission { get { return new EmissionModule(); } }
        public MainModule main { get { return new MainModule(); } }
        public void Play() { m_playing = true; }
        public void Play(bool withChildren) { m_playing = true; }
        public void Stop() { m_playing = false; }
        public void Stop(bool withChildren) { m_playing = false; }
        public void Pause() { m_playing = false; }
        public void Clear() { }
        public void Emit(int count) { }
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren, bool restart) { }

        public struct EmissionModule { public bool enabled; }
        public struct MainModule { public float simulationSpeed; }
    }

    // the Animator keeps its parameters and the state it was told to play
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_parameters = new Dictionary<string, object>();
        public float speed = 1f;
        public string m_playingState = string.Empty;
        public RuntimeAnimatorController runtimeAnimatorController;

        public void SetInteger(string n, int value) { m_parameters[n] = value; }
        public int GetInteger(string n) { object v; return m_parameters.TryGetValue(n, out v) ? (int)v : 0; }
        public void SetFloat(string n, float value) { m_parameters[n] = value; }
        public float GetFloat(string n) { object v; return m_parameters.TryGetValue(n, out v) ? (float)v : 0f; }
        public void SetBool(string n, bool value) { m_parameters[n] = value; }
        public bool GetBool(string n) { object v; return m_parameters.TryGetValue(n, out v) && (bool)v; }
        public void SetTrigger(string n) { m_parameters[n] = true; }
        public void ResetTrigger(string n) { m_parameters.Remove(n); }
        public void Play(string stateName) { m_playingState = stateName; m_playStartTime = Time.time; }
        public void Play(string stateName, int layer) { Play(stateName); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(stateName); m_playStartTime -= normalizedTime; }
        public void Rebind() { }
        public AnimatorUpdateMode updateMode;
        internal float m_playStartTime;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.m_name = m_playingState;
            info.normalizedTime = Time.time - m_playStartTime;
            return info;
        }

        internal override void afterCopy()
        {
            Dictionary<string, object> p = new Dictionary<string, object>(m_parameters);
            typeof(Animator).GetField("m_parameters", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, p);
        }
    }

    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }

    // the state the Animator was told to play, with the time since (in loops of one second)
    public struct AnimatorStateInfo
    {
        internal string m_name;
        public float normalizedTime;
        public bool IsName(string n) { return m_name == n; }
    }

    public class RuntimeAnimatorController : Object { }

    public class Animation : Behaviour
    {
        public string m_playing = string.Empty;
        public bool isPlaying { get { return m_playing.Length > 0; } }
        public bool Play() { m_playing = "default"; return true; }
        public bool Play(string animation) { m_playing = animation; return true; }
        public void Stop() { m_playing = string.Empty; }
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static bool fog;
        public static Color ambientLight = Color.gray;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
        public LightShadows shadows = LightShadows.None;
    }

    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState { public Color textColor; }

    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

    public static class GUI
    {
        public static string m_lastLabel;
        public static void Label(Rect position, string text) { m_lastLabel = text; }
        public static void Label(Rect position, string text, GUIStyle style) { m_lastLabel = text; }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    // a real PNG file of an image's pixels, for Texture2D.EncodeToPNG
    internal static class PngWriter
    {
        public static byte[] encode(int width, int height, Color[] pixels)
        {
            System.IO.MemoryStream raw = new System.IO.MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    Color32 c = pixels[y * width + x];
                    raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a);
                }
            }
            System.IO.MemoryStream z = new System.IO.MemoryStream();
            using (System.IO.Compression.ZLibStream zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true)) raw.WriteTo(zs);
            System.IO.MemoryStream png = new System.IO.MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            writeInt(ihdr, 0, width); writeInt(ihdr, 4, height);
            ihdr[8] = 8; ihdr[9] = 6;
            chunk(png, "IHDR", ihdr);
            chunk(png, "IDAT", z.ToArray());
            chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void writeInt(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

        static void chunk(System.IO.Stream s, string type, byte[] data)
        {
            byte[] len = new byte[4];
            writeInt(len, 0, data.Length);
            s.Write(len, 0, 4);
            byte[] td = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type).CopyTo(td, 0);
            data.CopyTo(td, 4);
            s.Write(td, 0, td.Length);
            uint crc = 0xffffffff;
            foreach (byte b in td)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
            }
            crc ^= 0xffffffff;
            byte[] c = new byte[4];
            writeInt(c, 0, (int)crc);
            s.Write(c, 0, 4);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}
