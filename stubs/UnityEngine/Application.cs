// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static string dataPath { get; set; } = "";
        public static string loadedLevelName { get; internal set; } = "";

        public static void LoadLevel(string name) { Player.QueueLoad(name, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return Player.QueueLoad(name, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Player.QueueLoad(name, true); }

        public static void OpenURL(string url)
        {
            // Only prints and records the address here, unlike Unity, which opens it in a browser.
            Console.WriteLine("OpenURL: " + url);
            Player.openedURLs.Add(url);
        }

        public static void Quit() { Player.quitRequested = true; }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one thirtieth of a second in this stub, unlike Unity, where it is the real time
        /// the last frame took.
        /// </summary>
        public static float deltaTime { get { return 1f / 30f; } }
        public static float time { get { return (float)Player.clock; } }
        public static int frameCount { get { return Player.frames; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + (message ?? "Null")); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + (message ?? "Null")); }
    }

    public enum KeyCode { Escape = 27 }

    public enum TouchPhase { Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();

        public static Touch[] touches { get { return new Touch[0]; } }

        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }

        public static void PressKey(KeyCode key) { s_Pressed.Add(key); }

        internal static void BeginFrame()
        {
            s_Down.Clear();
            s_Down.UnionWith(s_Pressed);
            s_Pressed.Clear();
        }

        internal static void EndFrame() { s_Down.Clear(); }

        internal static void Reset()
        {
            s_Pressed.Clear();
            s_Down.Clear();
        }
    }
}
