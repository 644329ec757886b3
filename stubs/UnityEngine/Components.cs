// Stand-in for the Unity engine, not the engine itself: the built-in components that the game's
// scripts use, each holding its state plainly. No physics, rendering or audio output.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>Velocity is stored, not integrated.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class CircleCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }

    public class SpriteRenderer : Behaviour
    {
    }

    /// <summary>Holds its parameters; a trigger reads back as a bool that stays set.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;

        public void SetTrigger(string name) => parameters[name] = true;

        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>The speaker: each clip played is one line on standard output.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (clip) Console.WriteLine("speaker: " + clip.name);
        }
    }

    public static class Resources
    {
        /// <summary>An asset named path when Resources/path.* lies beside the program, else null.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            return Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0 ? new T { name = path } : null;
        }
    }
}

namespace UnityEngine.UI
{
    public class RawImage : Behaviour
    {
        public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
    }
}
