// Stand-in for the Unity engine: materials, shaders, textures and sprites (they hold their state).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Shader.Find caches one placeholder shader per name and gives it even for a name no shader
    /// has, where Unity returns null for a shader it cannot find.
    /// </summary>
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        static readonly Dictionary<string, float> globalFloats = new Dictionary<string, float>();

        static Shader() { PlayerLoop.AddResetSystem(globalFloats.Clear); }

        public Shader() { }

        // Any shader name is found: the shader is a named placeholder.
        public static Shader Find(string name)
        {
            Shader s;
            if (!found.TryGetValue(name, out s) || s == null) found[name] = s = new Shader { name = name };
            return s;
        }

        public static void SetGlobalFloat(string name, float value) { globalFloats[name] = value; }
    }

    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material() { name = "Material"; }
        public Material(Shader shader) : this() { this.shader = shader; }
        public Material(Material source) : this()
        {
            name = source.name;
            shader = source.shader;
            floats = new Dictionary<string, float>(source.floats);
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
            offsets = new Dictionary<string, Vector2>(source.offsets);
        }

        public Shader shader { get; set; }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => Texture("_MainTex"); set => SetTexture("_MainTex", value); }

        // An unset property reads 0 (white for the main colour, the shaders' default).
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { Color c; return colors.TryGetValue(name, out c) ? c : name == "_Color" ? Color.white : Color.clear; }
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }

        Texture Texture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
    }

    // A texture without image data: a blank placeholder of a fixed size.
    public class Texture : Object
    {
        public virtual int width { get; set; } = 64;
        public virtual int height { get; set; } = 64;
    }

    public class Texture2D : Texture { }

    public class RenderTexture : Texture { }

    public class Sprite : Object { }
}
