/*
 * Checks both player death scripts and both respawn managers on the scene Level builds. A
 * Pit-tagged trigger must play one clip, turn the collider off, clone the three loot prefabs
 * around the body, clear every flag and icon, and set isDead. DestroyPlayer must remove the body
 * and have LevelManager put a fresh clone on one of the player's four points with a sound;
 * LevelManager2 uses its single point silently.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class DeathTests : Level
{
    static Transform Point(float x, float y)
    {
        var point = new GameObject("RespawnPoint").transform;
        point.position = new Vector2(x, y);
        return point;
    }

    [Theory]
    [InlineData(typeof(PlayerDeath), "P1")]
    [InlineData(typeof(PlayerDeath2), "P2")]
    public void A_pit_drops_the_players_loot_around_it_empties_its_slots_and_kills_it(Type deathType, string player)
    {
        var inventory = Inventory(player);
        (inventory.item1, inventory.item2, inventory.item3) = (Prefab("Ration"), Prefab("Card"), Prefab("Key"));
        var body = new GameObject(player, typeof(CircleCollider2D), typeof(Animator), deathType) { tag = player };
        body.transform.position = new Vector2(1, 2);
        body.SendMessage("Start");
        // One FixedUpdate reaches the inventory before the slots are filled, as a level frame
        // would.
        inventory.gameObject.SendMessage("FixedUpdate");
        var icon = Prefab("Icon");
        for (var i = 0; i < 3; i++)
        {
            // Each flag is set in the inventory's own array, and each icon is an active clone
            // parented to its slot.
            IsFull(player)[i] = true;
            UnityEngine.Object.Instantiate(icon, Slots(player)[i].transform, false);
        }

        // An untagged contact must change nothing, not even play a clip.
        body.SendMessage("OnTriggerEnter2D", Collider("Untagged"));
        Assert.Equal("", Heard());
        Assert.Equal(new[] { true, true, true }, IsFull(player));
        Assert.True(body.GetComponent<Collider2D>().enabled);
        Assert.False(body.GetComponent<Animator>().GetBool("isDead"));

        body.SendMessage("OnTriggerEnter2D", Collider("Pit"));
        Assert.Equal("5-muerte-por-caida-espacial-al-infinito", Heard());
        Assert.False(body.GetComponent<Collider2D>().enabled);
        var drops = UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.name.EndsWith("(Clone)"));
        // Worked case: with the body at (1, 2), the ration lands on it, the card 0.2 right and the
        // key 0.2 left; FindObjectsOfType lists them in creation order.
        Assert.Equal(new[] { "Ration(Clone) (1.00, 2.00)", "Card(Clone) (1.20, 2.00)", "Key(Clone) (0.80, 2.00)" },
            drops.Select(drop => $"{drop.name} {(Vector2)drop.transform.position}"));
        Assert.Equal(new bool[3], IsFull(player));
        Assert.All(Slots(player), slot => Assert.Empty(Icons(slot)));
        Assert.True(body.GetComponent<Animator>().GetBool("isDead"));
    }

    [Theory]
    [InlineData(typeof(PlayerDeath), "P1", 0)]
    [InlineData(typeof(PlayerDeath2), "P2", 10)]
    public void The_end_of_the_death_clip_puts_a_new_player_on_one_of_its_four_points(Type deathType, string player, float x)
    {
        var manager = new GameObject("LevelManager", typeof(LevelManager)).GetComponent<LevelManager>();
        (manager.playerPrefab, manager.playerPrefab2) = (Prefab("P1", "P1"), Prefab("P2", "P2"));
        (manager.respawnPoint1_1, manager.respawnPoint1_2, manager.respawnPoint1_3, manager.respawnPoint1_4) = (Point(1, 0), Point(2, 0), Point(3, 0), Point(4, 0));
        (manager.respawnPoint2_1, manager.respawnPoint2_2, manager.respawnPoint2_3, manager.respawnPoint2_4) = (Point(11, 0), Point(12, 0), Point(13, 0), Point(14, 0));
        var body = new GameObject(player, deathType) { tag = player };

        body.SendMessage("DestroyPlayer");

        Assert.False((bool)body);
        // x is 0 for P1's points at 1 to 4 and 10 for P2's at 11 to 14, so the new player must
        // stand on one of its own four; Random picks which.
        Assert.Contains(GameObject.FindGameObjectWithTag(player).transform.position.x, new[] { x + 1, x + 2, x + 3, x + 4 });
        Assert.Equal("7-respawn", Heard());
    }

    [Fact]
    public void LevelManager2_respawns_at_its_one_point_without_a_sound()
    {
        // instance is read right after the object is built, so it must be set by the time
        // AddComponent's Awake call returns.
        var manager = new GameObject("LevelManager2", typeof(LevelManager2)).GetComponent<LevelManager2>();
        (manager.playerPrefab, manager.respawnPoint) = (Prefab("P1", "P1"), Point(5, 6));

        LevelManager2.instance.Respawn();

        Assert.Equal("(5.00, 6.00)", ((Vector2)GameObject.FindGameObjectWithTag("P1").transform.position).ToString());
        Assert.Equal("", Heard());
    }
}
