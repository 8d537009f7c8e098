// Stand-in for the Unity engine's Material: its main colour.
namespace UnityEngine
{
    public partial class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }
}
