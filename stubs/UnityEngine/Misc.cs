// Stand-in for the Unity engine (not Unity's code): player prefs (in memory), the console,
// yield instructions, the application and the editor's attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary while the process runs, unlike Unity, which keeps
        /// them on disk between sessions.
        /// </summary>
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
            // This stub only prints the end points and ignores color, while Unity draws the line
            // in the Scene view and prints nothing.
            Console.WriteLine("DrawLine " + start + " -> " + end);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>Resumes the next frame here.</summary>
    public sealed class WaitForEndOfFrame
    {
    }

    public static class Application
    {
        /// <summary>The one scene there is.</summary>
        public static int loadedLevel
        {
            get { return 0; }
        }
    }

    public static class Resources
    {
        /// <summary>Nothing is loaded, so nothing is unloaded.</summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }
}
