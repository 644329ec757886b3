/*
 * Checks the pickup components by building a bare GameObject around each, setting its public
 * fields through dynamic so one test body covers several types with the same field names, and
 * sending Start and OnTriggerEnter2D with SendMessage. Results are read back from the owner's slot
 * flags, the icons under each slot, the clip names heard, and whether the object still exists.
 * Slots 0, 1 and 2 hold the ration, card and key, in the same order as the icons array.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LootTests : Level
{
    /// <summary>
    /// Indexed by slot, so icons[slot] is the item expected in that slot, and its clone is named,
    /// for example, "Ration(Clone)".
    /// </summary>
    readonly GameObject[] icons;

    public LootTests() => icons = new[] { Prefab("Ration"), Prefab("Card"), Prefab("Key") };

    /// <summary>
    /// Any name other than "P1" maps to "P1".
    /// </summary>
    static string Other(string player) => player == "P1" ? "P2" : "P1";

    [Theory]
    [InlineData(typeof(PickupRations), "P1", 0)]
    [InlineData(typeof(PickupCard), "P1", 1)]
    [InlineData(typeof(PickupKey), "P1", 2)]
    [InlineData(typeof(PickupRations2), "P2", 0)]
    [InlineData(typeof(PickupCard2), "P2", 1)]
    [InlineData(typeof(PickupKey2), "P2", 2)]
    public void A_chest_gives_its_owner_its_fixed_slot_once_and_the_other_player_nothing(Type chestType, string owner, int slot)
    {
        var chest = new GameObject("Chest", typeof(BoxCollider2D), typeof(Animator), chestType);
        // BoxCollider2D and Animator are not MonoBehaviours, so this returns the pickup component
        // itself.
        dynamic pickup = chest.GetComponent<MonoBehaviour>();
        (pickup.InventoryObject, pickup.item) = (GameObject.Find("LootControl" + owner), icons[slot]);
        chest.SendMessage("Start");

        // The wrong player touches first: the test expects the bad-loot sound, no slot filled, and
        // the collider and animator untouched, so the chest can still be opened.
        chest.SendMessage("OnTriggerEnter2D", Collider(Other(owner)));
        Assert.Equal("3-item-no-encontrado", Heard());
        Assert.Equal(new bool[3], IsFull(owner));
        Assert.True(chest.GetComponent<Collider2D>().enabled);
        Assert.False(chest.GetComponent<Animator>().GetBool("CajaOpened"));

        chest.SendMessage("OnTriggerEnter2D", Collider(owner));
        Assert.Equal("2-item-encontrado", Heard());
        // For slot 1 this expects false, true, false: only the chest's own slot is filled.
        Assert.Equal(Enumerable.Range(0, 3).Select(i => i == slot), IsFull(owner));
        Assert.Equal(new[] { icons[slot].name + "(Clone)" }, Icons(Slots(owner)[slot]));
        // A disabled collider is what makes the chest give its item only once.
        Assert.False(chest.GetComponent<Collider2D>().enabled);
        Assert.True(chest.GetComponent<Animator>().GetBool("CajaOpened"));
    }

    [Theory]
    [InlineData(typeof(Pickup), "P1")]
    [InlineData(typeof(Pickup2), "P2")]
    public void Loose_loot_fills_the_lowest_empty_slot_and_goes_but_stays_when_all_are_full(Type lootType, string player)
    {
        // Each call builds fresh loot carrying all three items and triggers it at once, so the
        // item it hands over depends only on which slot is empty.
        GameObject Loot()
        {
            var loot = new GameObject("Loot", typeof(BoxCollider2D), lootType);
            dynamic pickup = loot.GetComponent<MonoBehaviour>();
            (pickup.InventoryObject, pickup.item, pickup.item2, pickup.item3) = (GameObject.Find("LootControl" + player), icons[0], icons[1], icons[2]);
            loot.SendMessage("Start");
            loot.SendMessage("OnTriggerEnter2D", Collider(player));
            return loot;
        }
        // With slot 0 already full, the lowest empty slot is 1, so the card is expected there.
        IsFull(player)[0] = true;

        // A false cast means the loot object was destroyed after being picked up.
        Assert.False((bool)Loot());
        Assert.Equal(new[] { true, true, false }, IsFull(player));
        Assert.Equal(new[] { "Card(Clone)" }, Icons(Slots(player)[1]));
        Assert.Equal("2-item-encontrado", Heard());

        // Now all three slots are full, so the loot must stay and slot 2 must get no icon.
        IsFull(player)[2] = true;
        Assert.True((bool)Loot());
        Assert.Empty(Icons(Slots(player)[2]));
    }

    /// <summary>
    /// The last row expects PickupSpawned2 to refill slot 0 for P2, like the P2 ration type.
    /// </summary>
    [Theory]
    [InlineData(typeof(PickupSpawnedRation1), "P1", 0)]
    [InlineData(typeof(PickupSpawnedCard1), "P1", 1)]
    [InlineData(typeof(PickupSpawnedKey1), "P1", 2)]
    [InlineData(typeof(PickupSpawnedRation2), "P2", 0)]
    [InlineData(typeof(PickupSpawnedCard2), "P2", 1)]
    [InlineData(typeof(PickupSpawnedKey2), "P2", 2)]
    [InlineData(typeof(PickupSpawned2), "P2", 0)]
    public void Dropped_loot_finds_its_owners_loot_control_by_name_refills_the_slot_and_goes(Type lootType, string owner, int slot)
    {
        // InventoryObject is never set here, so the component must locate the loot control on its
        // own.
        var loot = new GameObject("Dropped", typeof(BoxCollider2D), lootType);
        ((dynamic)loot.GetComponent<MonoBehaviour>()).item = icons[slot];
        loot.SendMessage("Start");

        loot.SendMessage("OnTriggerEnter2D", Collider(owner));

        Assert.Equal(Enumerable.Range(0, 3).Select(i => i == slot), IsFull(owner));
        Assert.Equal(new[] { icons[slot].name + "(Clone)" }, Icons(Slots(owner)[slot]));
        Assert.False((bool)loot);
        Assert.Equal("2-item-encontrado", Heard());
    }

    [Fact]
    public void The_decoy_answers_either_player_with_the_bad_loot_sound_and_stays()
    {
        // No fields are set and Start is never sent; the decoy works with only the trigger
        // message.
        var decoy = new GameObject("Decoy", typeof(BoxCollider2D), typeof(FakeLoot));

        decoy.SendMessage("OnTriggerEnter2D", Collider("P1"));
        decoy.SendMessage("OnTriggerEnter2D", Collider("P2"));

        // One bad-loot sound is expected per touch, in order, joined by ", ".
        Assert.Equal("3-item-no-encontrado, 3-item-no-encontrado", Heard());
        Assert.True((bool)decoy);
    }

    [Theory]
    [InlineData(typeof(SlotState1), "P1", 0)]
    [InlineData(typeof(SlotState2), "P1", 1)]
    [InlineData(typeof(SlotState3), "P1", 2)]
    [InlineData(typeof(SlotState4), "P2", 0)]
    [InlineData(typeof(SlotState5), "P2", 1)]
    [InlineData(typeof(SlotState6), "P2", 2)]
    public void A_slot_light_follows_its_own_slot_of_its_players_inventory(Type lightType, string player, int slot)
    {
        var light = new GameObject("SlotLight", typeof(Animator), lightType);
        ((dynamic)light.GetComponent<MonoBehaviour>()).inventory = Inventory(player);
        light.SendMessage("Start");

        var isFull = IsFull(player);
        // Every other slot is marked full, so a light that read the wrong slot would already show
        // as used.
        for (var i = 0; i < 3; i++) isFull[i] = i != slot;
        light.SendMessage("Update");
        Assert.False(light.GetComponent<Animator>().GetBool("isUsed"));

        isFull[slot] = true;
        light.SendMessage("Update");
        Assert.True(light.GetComponent<Animator>().GetBool("isUsed"));
    }
}
