// Stand-in for the Unity engine's MeshRenderer: a Renderer that draws the MeshFilter's mesh.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer { }
}
