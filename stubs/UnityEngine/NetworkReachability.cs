// Stand-in for the Unity engine's network reachability, settable by tests.
namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2
    }

    public static partial class Application
    {
        public static NetworkReachability internetReachability { get; set; }
    }
}
