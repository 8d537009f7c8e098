// Stand-in for the Unity engine's Texture2D constructor, as a profile picture is made; the pixel data is the
// rendering stand-in's.
namespace UnityEngine
{
    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }
}
