using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scene, SoundManager's source and LevelManager.instance are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh scene holding a started SoundManager and both players' loot controls
/// with their three named slots, as the level scene has them; the speaker's lines are caught.
/// </summary>
public abstract class Level
{
    readonly StringWriter speaker = new StringWriter();

    protected Level()
    {
        SceneManager.LoadScene(0);
        new GameObject("SoundManager", typeof(AudioSource), typeof(SoundManager)).SendMessage("Start");
        new GameObject("LootControlP1", typeof(Inventory));
        new GameObject("LootControlP2", typeof(Inventory2));
        Inventory("P1").slots = new[] { new GameObject("Slot"), new GameObject("Slot (1)"), new GameObject("Slot (2)") };
        Inventory("P2").slots = new[] { new GameObject("Slot2"), new GameObject("Slot2 (1)"), new GameObject("Slot2 (2)") };
        Inventory("P1").isFull = new bool[3];
        Inventory("P2").isFull = new bool[3];
        Console.SetOut(speaker);
    }

    protected static GameObject Prefab(string name, string tag = "Untagged", params Type[] components)
    {
        var prefab = new GameObject(name, components) { tag = tag };
        prefab.SetActive(false);
        return prefab;
    }

    /// <summary>The player's Inventory or Inventory2, on LootControlP1 or LootControlP2.</summary>
    protected static dynamic Inventory(string player) => GameObject.Find("LootControl" + player).GetComponent<MonoBehaviour>();

    protected static bool[] IsFull(string player) => Inventory(player).isFull;

    protected static GameObject[] Slots(string player) => Inventory(player).slots;

    /// <summary>The collider of a new object with this tag, as a contact hands it on.</summary>
    protected static Collider2D Collider(string tag) => new GameObject(tag, typeof(CircleCollider2D)) { tag = tag }.GetComponent<Collider2D>();

    protected static string[] Icons(GameObject slot) => slot.transform.Cast<Transform>().Select(icon => icon.gameObject.name).ToArray();

    /// <summary>The clips played since the last call, in order.</summary>
    protected string Heard()
    {
        var lines = speaker.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        speaker.GetStringBuilder().Clear();
        return string.Join(", ", lines.Select(line => line.Replace("speaker: ", "")));
    }
}
