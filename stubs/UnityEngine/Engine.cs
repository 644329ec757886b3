// Stand-in for the Unity engine, not the engine itself: input, time, randomness, the application
// and scene loading. The host program sets the input state that the scripts read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> keys = new HashSet<string>();

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;

        public static bool GetKey(string name) => keys.Contains(name);

        /// <summary>The host's part: an axis held at value.</summary>
        public static void SetAxisRaw(string axisName, float value) => axes[axisName] = value;

        /// <summary>The host's part: a key held or let go.</summary>
        public static void SetKey(string name, bool held)
        {
            if (held) keys.Add(name); else keys.Remove(name);
        }
    }

    /// <summary>Every frame is one fixed step.</summary>
    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    /// <summary>Quit raises quitting and leaves the process to its host.</summary>
    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Every object of the old scene is destroyed; the new one starts empty.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var gameObject in GameObject.scene.ToArray()) Object.Destroy(gameObject);
            active = new Scene { buildIndex = sceneBuildIndex };
        }
    }
}
