// Stand-in for the Unity engine's Camera: layers, depth, pixel size and a real world-to-screen projection.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public int cullingMask = -1;
        public float depth;

        /// <summary>The size of the current target: the target texture, else the screen.</summary>
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        /// <summary>Screen pixels from the bottom-left corner; z is the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = transform.InverseTransformPoint(position);
            Vector3 s = transform.lossyScale;
            v = new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
            float aspect = (float)pixelWidth / Mathf.Max(1, pixelHeight);
            float halfHeight = orthographic ? orthographicSize : v.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float nx = v.x / (halfHeight * aspect), ny = v.y / halfHeight;
            return new Vector3((nx * 0.5f + 0.5f) * pixelWidth, (ny * 0.5f + 0.5f) * pixelHeight, v.z);
        }
    }
}
