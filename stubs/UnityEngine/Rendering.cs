// Part of the stand-in for the Unity engine: renderers, materials, shaders, textures, camera, light (plain state holders).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get => mat; set => mat = value; }
        // As in Unity, reading .material gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (mat is null) mat = new Material((Shader)null) { name = "Default-Material (Instance)" };
                else if (!mat.instanceOf) { mat = new Material(mat) { name = mat.name + " (Instance)" }; mat.instanceOf = true; }
                return mat;
            }
            set => mat = value;
        }
    }

    public class MeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get => mesh; set => mesh = value; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        /// <summary>
        /// Any name gives a new Shader here, never null, while Unity returns null when no shader of
        /// that name exists.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Material : Object
    {
        internal bool instanceOf;
        readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader; renderQueue = source.renderQueue; mainTextureScale = source.mainTextureScale;
            colors = new Dictionary<int, Color>(source.colors);
            floats = new Dictionary<int, float>(source.floats);
            textures = new Dictionary<int, Texture>(source.textures);
            name = source.name;
        }
        internal Material() { }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

        public void SetColor(string name, Color c) => colors[Shader.PropertyToID(name)] = c;
        public void SetColor(int nameID, Color c) => colors[nameID] = c;
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));
        public Color GetColor(int nameID) => colors.TryGetValue(nameID, out Color c) ? c : Color.white;
        public void SetFloat(string name, float v) => floats[Shader.PropertyToID(name)] = v;
        public void SetFloat(int nameID, float v) => floats[nameID] = v;
        public float GetFloat(string name) => GetFloat(Shader.PropertyToID(name));
        public float GetFloat(int nameID) => floats.TryGetValue(nameID, out float f) ? f : 0f;
        void SetTexture(string name, Texture t) => textures[Shader.PropertyToID(name)] = t;
        Texture GetTexture(string name) => textures.TryGetValue(Shader.PropertyToID(name), out Texture t) ? t : null;
    }

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }

    public class Texture2D : Texture
    {
        internal Texture2D() { }
    }

    public class Font : Object { }

    public class Camera : Behaviour
    {
        public float farClipPlane { get; set; } = 1000f;
        public float far { get => farClipPlane; set => farClipPlane = value; } // src uses 'far' (not a Unity member)
        public float fieldOfView { get; set; } = 60f;
        /// <summary>
        /// Set once from the screen size when the camera is made, whereas Unity keeps the aspect in
        /// step with the screen and viewport until it is set by hand.
        /// </summary>
        public float aspect { get; set; } = (float)Screen.width / Screen.height;
        public float[] layerCullDistances { get; set; } = new float[32];
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    public sealed class LightmapData { }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public enum QualityLevel { Fastest = 0, Fast = 1, Simple = 2, Good = 3, Beautiful = 4, Fantastic = 5 }

    public static class QualitySettings
    {
        /// <summary>
        /// This always gives the fixed level Good (3), unlike Unity, which returns the level
        /// currently in use.
        /// </summary>
        public static int GetQualityLevel() => (int)QualityLevel.Good;
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError { get; set; } = 5f;
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        /// <summary>
        /// Both drawing calls do nothing here, while Unity draws the icon or sphere in the scene
        /// view.
        /// </summary>
        public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
