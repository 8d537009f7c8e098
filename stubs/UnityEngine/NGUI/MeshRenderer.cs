// Stand-in for the Unity engine's MeshRenderer: the renderer of a mesh object.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer { }
}
