// Stand-in for the Unity engine's runtime services that the game's scripts call (Time, Input,
// Screen, Camera, Debug, PlayerPrefs, LayerMask, WaitForSeconds, RectTransformUtility and the
// inspector attributes), not Unity itself. Host drives Time and Input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 1f / 60;
    }

    public static class Input
    {
        internal static bool mouseDown;
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public class Camera : Behaviour
    {
        public static Camera main;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void Save()
        {
        }
    }

    public static class LayerMask
    {
        /// <summary>The index of the name in the project's layers list (ProjectSettings/TagManager.asset), or -1.</summary>
        public static int NameToLayer(string layerName)
        {
            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"));
            int first = Array.FindIndex(lines, line => line.Trim() == "layers:") + 1;
            for (int i = first; first > 0 && i < lines.Length && lines[i].TrimStart().StartsWith("-"); i++)
                if (lines[i].Trim().TrimStart('-').Trim() == layerName) return i - first;
            return -1;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>An overlay canvas: the screen point is the world point.</summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = screenPoint;
            return true;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }
}
