// Stand-in for the Unity engine, not the engine: the small types and services that the scripts
// call, with only the members that they, the start and the tests use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collider : Component { }

    public class Canvas : Component
    {
        public bool enabled = true;
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min to max - 1.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>From min to max, both ends in.</summary>
        public static float Range(float min, float max) => min + (max - min) * (random.Next(int.MaxValue) / (float)(int.MaxValue - 1));
    }

    public static class Application
    {
        public static bool hasQuit;
        public static readonly List<string> openedUrls = new List<string>();

        /// <summary>Records that the app ends; the host stops its run.</summary>
        public static void Quit() => hasQuit = true;

        /// <summary>This machine has no default handler: the address is recorded and printed.</summary>
        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
            Console.WriteLine("OpenURL: " + url);
        }

        internal static void Reset()
        {
            hasQuit = false;
            openedUrls.Clear();
        }
    }
}
