// Stand-in for the Unity engine's Application.persistentDataPath: the folder a player keeps its data in. Settable so
// that tests point it at a folder of their own; by default a folder under the system's temp path.
using System.IO;

namespace UnityEngine
{
    public static partial class Application
    {
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "uScriptNodes", "persistentData");
    }
}
