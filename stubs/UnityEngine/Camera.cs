// Stand-in for the Unity engine's Camera: projection math, layers and depth, and a Render that draws nothing.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public enum MonoOrStereoscopicEye { Left = 0, Right = 1, Mono = 2 }

        public delegate void CameraCallback(Camera cam);

        /// <summary>Called after any camera has rendered, with RenderTexture.active set to its target.</summary>
        public static CameraCallback onPostRender;

        static Camera() { EngineLoop.ResetServices += () => onPostRender = null; }

        public RenderTexture targetTexture { get; set; }
        public int cullingMask = -1;
        public float depth;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

        /// <summary>The size of the current target: the target texture when set, else the screen.</summary>
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        /// <summary>Width over height of the current target.</summary>
        public float aspect { get { return (float)pixelWidth / Mathf.Max(1, pixelHeight); } }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
                float h = orthographicSize, w = h * aspect;
                return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
            }
        }

        /// <summary>World to camera space, camera looking down -z as in OpenGL; scale is ignored.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }

        /// <summary>Viewport x and y from 0 to 1, z the distance in front of the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 view = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector4 clip = projectionMatrix * new Vector4(view.x, view.y, view.z, 1f);
            return new Vector3((clip.x / clip.w + 1f) * 0.5f, (clip.y / clip.w + 1f) * 0.5f, -view.z);
        }

        /// <summary>Screen pixels from the bottom-left corner; z is the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        /// <summary>The four corners at distance z of a viewport region, camera-local with +z forward: bottom-left, top-left, top-right, bottom-right.</summary>
        public void CalculateFrustumCorners(Rect viewport, float z, MonoOrStereoscopicEye eye, Vector3[] outCorners)
        {
            float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), w = h * aspect;
            float[] xs = { viewport.xMin, viewport.xMin, viewport.xMax, viewport.xMax };
            float[] ys = { viewport.yMin, viewport.yMax, viewport.yMax, viewport.yMin };
            for (int i = 0; i < 4; i++) outCorners[i] = new Vector3((xs[i] * 2f - 1f) * w, (ys[i] * 2f - 1f) * h, z);
        }

        /// <summary>Draws nothing: makes the target active, calls onPostRender, then restores the active target.</summary>
        public void Render()
        {
            RenderTexture previous = RenderTexture.active;
            RenderTexture.active = targetTexture;
            onPostRender?.Invoke(this);
            RenderTexture.active = previous;
        }
    }
}
