// Stand-in for the Unity engine's Material: a shader, a table of named properties and the enabled keywords.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        Dictionary<int, object> properties = new Dictionary<int, object>();
        HashSet<string> keywords = new HashSet<string>();

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }

        public Material(Shader shader) { this.shader = shader; }

        protected override Object CloneObject()
        {
            Material copy = (Material)base.CloneObject();
            copy.properties = new Dictionary<int, object>(properties);
            copy.keywords = new HashSet<string>(keywords);
            return copy;
        }

        T Get<T>(int id) { return properties.TryGetValue(id, out object v) && v is T t ? t : default(T); }

        public float GetFloat(string name) { return Get<float>(Shader.PropertyToID(name)); }
        public void SetFloat(string name, float value) { properties[Shader.PropertyToID(name)] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name)); }
        public void SetTexture(int nameID, Texture value) { properties[nameID] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get<Matrix4x4>(Shader.PropertyToID(name)); }
        public void SetMatrix(int nameID, Matrix4x4 value) { properties[nameID] = value; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
    }
}
