// Stand-in for Unity's rendering and animation: state only (nothing is drawn). The Camera converts
// screen and world points for real (orthographic).
using System;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Depth = 3 }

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
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unitsPerPixel = orthographicSize * 2f / Screen.height;
            // This always projects orthographically, even when orthographic is false; Unity uses a
            // perspective projection then.
            Vector3 local = new Vector3((p.x - Screen.width * 0.5f) * unitsPerPixel, (p.y - Screen.height * 0.5f) * unitsPerPixel, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float pixelsPerUnit = Screen.height / (orthographicSize * 2f);
            return new Vector3(local.x * pixelsPerUnit + Screen.width * 0.5f, local.y * pixelsPerUnit + Screen.height * 0.5f, local.z);
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), transform.forward); }
    }

    public class Texture : Object
    {
        public int width = 16;
        public int height = 16;
    }

    public class Texture2D : Texture
    {
        Color[] m_pixels;

        public Texture2D() : this(16, 16) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; m_pixels = new Color[width * height]; }

        public void SetPixel(int x, int y, Color c) { m_pixels[y * width + x] = c; }
        public Color GetPixel(int x, int y) { return m_pixels[y * width + x]; }
        public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
        public void SetPixels(Color[] colors) { Array.Copy(colors, m_pixels, Math.Min(colors.Length, m_pixels.Length)); }
        public void Apply() { }
        // the renderer's pixels: blank, there is no renderer
        public void ReadPixels(Rect source, int destX, int destY) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = pivot;
            s.name = texture != null ? texture.name : string.Empty;
            return s;
        }
    }

    public class Shader : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;

        public Material() { }
        public Material(Material source) { color = source.color; mainTexture = source.mainTexture; shader = source.shader; name = source.name; }

        readonly System.Collections.Generic.Dictionary<string, Color> m_colors = new System.Collections.Generic.Dictionary<string, Color>();
        public void SetColor(string propertyName, Color c) { if (propertyName == "_Color") color = c; m_colors[propertyName] = c; }
        public Color GetColor(string propertyName) { Color c; return propertyName == "_Color" ? color : (m_colors.TryGetValue(propertyName, out c) ? c : Color.white); }
        readonly System.Collections.Generic.Dictionary<string, float> m_floats = new System.Collections.Generic.Dictionary<string, float>();
        public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; }
        public float GetFloat(string propertyName) { float v; return m_floats.TryGetValue(propertyName, out v) ? v : 0f; }
    }

    public class Font : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];
        public int vertexCount { get { return vertices.Length; } }
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Here material is a plain field, and materials is a separate empty array; in Unity the
        /// material getter makes a per-renderer copy and materials[0] is that material.
        /// </summary>
        public Material material = new Material();
        public Material[] materials = new Material[0];

        internal override void afterCopy() { material = new Material(material); }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class MeshFilter : Component
    {
        /// <summary>
        /// Here mesh and sharedMesh are unrelated fields; Unity's mesh getter returns a copy of
        /// sharedMesh.
        /// </summary>
        public Mesh mesh = new Mesh();
        public Mesh sharedMesh;
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Emit and Simulate do nothing in this stub, unlike Unity, which spawns and advances
        /// particles.
        /// </summary>
        public void Emit(int count) { }
        public void Simulate(float t, bool withChildren, bool restart) { }
    }

    // the Animator keeps the state it was told to play
    public class Animator : Behaviour
    {
        public float speed = 1f;
        public string m_playingState = string.Empty;

        public void Play(string stateName) { m_playingState = stateName; m_playStartTime = Time.time; }
        /// <summary>
        /// normalizedTime is taken as seconds: Play("Run", 0, 0.5f) at Time.time 10 sets the start
        /// to 9.5, so the state info reads 0.5 at once; speed and updateMode are ignored, unlike in
        /// Unity.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { Play(stateName); m_playStartTime -= normalizedTime; }
        public AnimatorUpdateMode updateMode;
        internal float m_playStartTime;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.m_name = m_playingState;
            info.normalizedTime = Time.time - m_playStartTime;
            return info;
        }
    }

    public enum AnimatorUpdateMode { UnscaledTime = 2 }

    // the state the Animator was told to play, with the time since (in loops of one second)
    public struct AnimatorStateInfo
    {
        internal string m_name;
        public float normalizedTime;
        public bool IsName(string n) { return m_name == n; }
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Light : Behaviour
    {
        public LightShadows shadows = LightShadows.None;
    }

    public enum LightShadows { None = 0, Soft = 2 }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }
}
