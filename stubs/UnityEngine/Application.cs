// Stand-in for the Unity engine's Application: an Android player whose platform values tests may set.
namespace UnityEngine
{
    public static partial class Application
    {
        /// <summary>Settable: the platform the player reports.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isEditor { get; set; }
        public static bool isPlaying { get; set; } = true;

        /// <summary>Stand-in only: whether Quit was called and with which code; the host process never ends from it.</summary>
        public static bool QuitRequested { get; private set; }
        public static int QuitExitCode { get; private set; }

        internal static void ResetSettings()
        {
            platform = RuntimePlatform.Android;
            isEditor = false;
            isPlaying = true;
            QuitRequested = false;
            QuitExitCode = 0;
            internetReachability = NetworkReachability.NotReachable;
        }

        public static void Quit(int exitCode)
        {
            QuitRequested = true;
            QuitExitCode = exitCode;
        }
    }
}
