// Stand-in for the Unity engine's Camera: renders an empty scene (its background colour) into its target texture.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        /// <summary>Called after any camera has rendered, with RenderTexture.active set to its target.</summary>
        public static CameraCallback onPostRender;

        static Camera() { EngineLoop.ResetServices += () => onPostRender = null; }

        public RenderTexture targetTexture { get; set; }
        public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);

        /// <summary>The width of the current target: the target texture when set, else the screen.</summary>
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        /// <summary>Clears the target texture to the background colour, then calls onPostRender with it active.</summary>
        public void Render()
        {
            RenderTexture previous = RenderTexture.active;
            RenderTexture.active = targetTexture;
            if (targetTexture != null)
            {
                Color[] pixels = targetTexture.Pixels;
                for (int i = 0; i < pixels.Length; i++) pixels[i] = backgroundColor;
            }
            onPostRender?.Invoke(this);
            RenderTexture.active = previous;
        }
    }
}
