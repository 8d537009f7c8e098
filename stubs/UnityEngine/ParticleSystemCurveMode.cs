// Stand-in for the Unity engine's ParticleSystemCurveMode.
namespace UnityEngine
{
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
}
