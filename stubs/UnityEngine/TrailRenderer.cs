// Stand-in for the Unity engine's TrailRenderer: keeps the trail's points, draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class TrailRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3>();

        public int positionCount { get { return points.Count; } }
        public void AddPosition(Vector3 position) { points.Add(position); }
        public void Clear() { points.Clear(); }
    }
}
