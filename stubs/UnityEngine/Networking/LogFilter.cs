// Stand-in for UNET's LogFilter: the network log level.
namespace UnityEngine.Networking
{
    public partial class LogFilter
    {
        public enum FilterLevel { Developer = 0, Debug = 1, Info = 2, Warn = 3, Error = 4, Fatal = 5, SetInScripting = -1 }

        public static int currentLogLevel = (int)FilterLevel.Info;
    }
}
