// stand-in for the Unity engine, not a rebuild
using System;

namespace UnityEngine
{
    /// <summary>Log lines go to standard output, one line each; drawing does nothing.</summary>
    public static class Debug
    {
        static void Write(string prefix, object message) =>
            Console.WriteLine(prefix + (message?.ToString() ?? "Null").Replace("\r", "").Replace('\n', ' '));

        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0f) { }
    }
}
