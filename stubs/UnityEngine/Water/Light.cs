// Stand-in for the Unity engine's Light, as a type only (the LowPolyWater replacement takes an optional sun).
namespace UnityEngine
{
    public partial class Light : Behaviour { }
}
