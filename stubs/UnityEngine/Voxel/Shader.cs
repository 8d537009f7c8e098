// Stand-in for the Unity engine's Shader (voxel area): only what a Material is made from.
namespace UnityEngine
{
    public sealed partial class Shader : Object
    {
    }
}
