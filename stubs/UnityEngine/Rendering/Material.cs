// Stand-in for the Unity engine's Material: its shader and named colour, float and texture properties.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();

        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }

        public Color GetColor(int nameID) { return colors.TryGetValue(nameID, out Color c) ? c : default(Color); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public void SetColor(string name, Color value) { colors[Shader.PropertyToID(name)] = value; }
        public float GetFloat(int nameID) { return floats.TryGetValue(nameID, out float f) ? f : 0f; }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public void SetFloat(string name, float value) { floats[Shader.PropertyToID(name)] = value; }
        public Texture GetTexture(int nameID) { return textures.TryGetValue(nameID, out Texture t) ? t : null; }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public void SetTexture(string name, Texture value) { textures[Shader.PropertyToID(name)] = value; }
    }
}
