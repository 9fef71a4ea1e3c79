// Stand-in for the Unity engine, not part of the API: only what WusModApi and its example use.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, where Unity's Debug.Log writes to the engine console.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Vector3 { }

    public class GameObject { }

    public class Sprite { public string name; }

    public class Texture2D { }

    public class AudioClip { public string name; }
}
