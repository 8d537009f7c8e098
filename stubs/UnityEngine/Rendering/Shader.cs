// Stand-in for the Unity engine's Shader: a name, and the session's property ids.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>The same id for the same name during a session; never -1.</summary>
        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name ?? "", out int id)) ids[name ?? ""] = id = ids.Count + 1;
            return id;
        }

        /// <summary>The shader of that name (the stand-in has every name).</summary>
        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out Shader shader) || shader == null) shaders[name] = shader = new Shader { name = name };
            return shader;
        }
    }
}
