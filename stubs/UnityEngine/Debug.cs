// Stand-in for the Unity engine's Debug log: writes to the console and keeps the last messages for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Debug
    {
        /// <summary>Stand-in only: the messages logged so far, as "Log: text", "Warning: text" or "Error: text".</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Settable: whether the player is a development build.</summary>
        public static bool isDebugBuild { get; set; }

        static void Write(string kind, object message)
        {
            string line = kind + ": " + message;
            Messages.Add(line);
            Console.Error.WriteLine(line);
        }

        public static void Log(object message) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
    }
}
