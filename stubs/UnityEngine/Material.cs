// Stand-in for the Unity engine's Material: a shader, a table of named properties and the enabled keywords.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        Dictionary<int, object> properties = new Dictionary<int, object>();
        HashSet<string> keywords = new HashSet<string>();

        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }

        protected override Object CloneObject()
        {
            Material copy = (Material)base.CloneObject();
            copy.properties = new Dictionary<int, object>(properties);
            copy.keywords = new HashSet<string>(keywords);
            return copy;
        }

        T Get<T>(int id) { return properties.TryGetValue(id, out object v) && v is T t ? t : default(T); }

        /// <summary>The main colour; white until set.</summary>
        public Color color
        {
            get { return properties.ContainsKey(Shader.PropertyToID("_Color")) ? GetColor("_Color") : Color.white; }
            set { SetColor("_Color", value); }
        }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public Color GetColor(int nameID) { return Get<Color>(nameID); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public void SetColor(string name, Color value) { properties[Shader.PropertyToID(name)] = value; }
        public float GetFloat(int nameID) { return Get<float>(nameID); }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public void SetFloat(string name, float value) { properties[Shader.PropertyToID(name)] = value; }
        public Texture GetTexture(int nameID) { return Get<Texture>(nameID); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public void SetTexture(int nameID, Texture value) { properties[nameID] = value; }
        public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
        public Matrix4x4 GetMatrix(string name) { return Get<Matrix4x4>(Shader.PropertyToID(name)); }
        public void SetMatrix(int nameID, Matrix4x4 value) { properties[nameID] = value; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
    }

    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>The same id for the same name for the whole run; never -1.</summary>
        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                // Ids here count up from 1 in the order names are first asked for, while Unity's
                // ids follow no such order.
                if (!ids.TryGetValue(name ?? "", out int id)) ids[name ?? ""] = id = ids.Count + 1;
                return id;
            }
        }

        /// <summary>The shader of that name (the stand-in has every name).</summary>
        public static Shader Find(string name)
        {
            lock (shaders)
            {
                // An unknown name makes and caches a new shader here, while Unity returns null for
                // a shader it cannot find.
                if (!shaders.TryGetValue(name, out Shader shader) || shader == null) shaders[name] = shader = new Shader { name = name };
                return shader;
            }
        }
    }
}
