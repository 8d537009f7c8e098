// Stand-in for the Unity engine's asset types, as data holders.
namespace UnityEngine
{
    public partial class Material : Object
    {
        public Vector2 mainTextureOffset = Vector2.zero;
        public Vector2 mainTextureScale = Vector2.one;
    }

    public partial class AudioClip : Object { }
}
