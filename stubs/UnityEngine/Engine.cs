// Stand-in for the game engine's services (UnityEngine): the clock that only the Runner moves,
// logging, keys, math, random numbers, sounds and the application, printed instead of performed.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float realtimeSinceStartup { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        internal static KeyCode pressed = KeyCode.None;

        /// <summary>True during the one frame in which the Runner presses the key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key;
        }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int Abs(int value) { return Math.Abs(value); }
        public static int Clamp(int value, int min, int max) { return Math.Clamp(value, min, max); }
        public static int CeilToInt(float value) { return (int)Math.Ceiling(value); }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        /// <summary>From min up to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Runner.Print("open url: " + url);
        }

        public static void Quit()
        {
            Runner.Print("quit");
        }

        public static void LoadLevel(string name)
        {
            Runner.Print("load scene: " + name);
        }
    }

    /// <summary>No art exists here: a clip is its path.</summary>
    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : AudioClip, new()
        {
            return new T { name = path };
        }
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Runner.Print("sound: " + clip.name);
        }
    }
}
