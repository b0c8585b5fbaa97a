// A plain stand-in for the Unity engine, not Unity: it holds only what src/DebugLogger.cs uses, so
// that the library builds and runs outside the engine. A program acting as the host sets its
// static state; in a Unity project this file is not used.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's console: each message is written on one line, warnings and errors to
    /// standard error after a prefix that tells the level.
    /// </summary>
    public class Debug
    {
        /// <summary>
        /// True by default; the host sets it false to act as a release build.
        /// </summary>
        public static bool isDebugBuild { get; set; } = true;

        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        OSXEditor,
        LinuxEditor,
        Player
    }

    public class Application
    {
        /// <summary>
        /// A player platform by default; the host may set it.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Player;
    }

    public class Object
    {
        public string name { get; set; }
    }
}
