// Stand-in for the Unity engine's Light: colour and intensity only.
namespace UnityEngine
{
    public sealed partial class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }
}
