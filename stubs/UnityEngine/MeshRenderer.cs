// Stand-in for the Unity engine's MeshRenderer.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer { }
}
