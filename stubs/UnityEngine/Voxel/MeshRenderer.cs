// Stand-in for the Unity engine's MeshRenderer (voxel area): the renderer of a MeshFilter's mesh.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer
    {
    }
}
