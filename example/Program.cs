// The start: plays one match through the game's own scripts. This program does the engine's part and
// no more: it builds the menu and the level as their scenes would, runs the frames, and delivers key
// and axis input, contacts, animation events and button clicks. Every result it prints is read back
// from the game's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Objects that have already been sent Start. Frames relies on HashSet.Add returning true only on
// first insertion, so each object gets Start once, in the first frame that finds it active, even
// if it was created mid-run.
var started = new HashSet<GameObject>();
// Application.Quit only raises this event and leaves the process running, so this handler is how a
// quit shows up in the output.
Application.quitting += () => Console.WriteLine("the application quits");

// Scene 0, the menu.
var menu = new GameObject("MenuManager", typeof(MenuManager)).GetComponent<MenuManager>();
var background = new GameObject("Background", typeof(RawImage), typeof(AnimationManager));
background.GetComponent<AnimationManager>().background = background.GetComponent<RawImage>();
// With deltaTime fixed at 0.02, these 100 frames are 2 seconds of game time; both menu objects get
// Start in the first of them.
Frames(100);
Console.WriteLine($"menu: after 100 frames the background's uvRect.x is {background.GetComponent<RawImage>().uvRect.x:0.0000}");
menu.StartGame();
// LoadScene destroys every object then in the scene list, so if StartGame went through it, the
// level below is built on an empty scene.
Console.WriteLine($"StartGame: scene {SceneManager.GetActiveScene().buildIndex} is loaded");

// Scene 2, the level.
new GameObject("SoundManager", typeof(AudioSource), typeof(SoundManager));
// Inactive icon prefabs in ration, card, key order; LootControl and Chests pair them by index with
// their types, so every type list must keep this order.
GameObject[] icons = { Prefab("RationIcon"), Prefab("CardIcon"), Prefab("KeyIcon") };
var loot1 = LootControl("P1", typeof(Inventory), "Slot", typeof(PickupSpawnedRation1), typeof(PickupSpawnedCard1), typeof(PickupSpawnedKey1));
var loot2 = LootControl("P2", typeof(Inventory2), "Slot2", typeof(PickupSpawnedRation2), typeof(PickupSpawnedCard2), typeof(PickupSpawnedKey2));
// Only P1's lights are kept, for the printout after the chests.
var lights1 = Lights(loot1, typeof(SlotState1), typeof(SlotState2), typeof(SlotState3));
Lights(loot2, typeof(SlotState4), typeof(SlotState5), typeof(SlotState6));
var chests1 = Chests(loot1, typeof(PickupRations), typeof(PickupCard), typeof(PickupKey));
Chests(loot2, typeof(PickupRations2), typeof(PickupCard2), typeof(PickupKey2));
var looseLoot = new GameObject("LooseLoot", typeof(BoxCollider2D), typeof(Pickup2));
dynamic pickup2 = looseLoot.GetComponent<Pickup2>();
(pickup2.InventoryObject, pickup2.item, pickup2.item2, pickup2.item3) = (loot2, icons[0], icons[1], icons[2]);
var decoy = new GameObject("Decoy", typeof(BoxCollider2D), typeof(FakeLoot));
// The tag is all a pit needs: the death scripts react to a trigger whose collider carries "Pit",
// as DeathTests checks.
var pit = new GameObject("Pit", typeof(BoxCollider2D)) { tag = "Pit" };
var pad1 = new GameObject("Pad1", typeof(BoxCollider2D), typeof(Animator), typeof(SpriteRenderer), typeof(EndGame)) { tag = "End1" };
var pad2 = new GameObject("Pad2", typeof(BoxCollider2D), typeof(Animator), typeof(SpriteRenderer), typeof(EndGame2)) { tag = "End2" };
// Inactive prefabs, so frames never start them and tag lookups skip them; Instantiate gives each
// clone the same tag and component types, with public fields copied.
var player1 = Prefab("P1", "P1", typeof(PlayerDeath), typeof(PlayerAttack), typeof(CircleCollider2D), typeof(Animator));
// No Rigidbody2D is listed, yet P2's velocity is read below; it arrives through a RequireComponent
// on one of these scripts, which Add honours first.
var player2 = Prefab("P2", "P2", typeof(Player2Movement), typeof(PlayerDeath2), typeof(CircleCollider2D), typeof(Animator));
(player2.GetComponent<Player2Movement>().movementSpeed, player2.GetComponent<Player2Movement>().rotationSpeed) = (3, 5);
var levelManager = new GameObject("LevelManager", typeof(LevelManager)).GetComponent<LevelManager>();
(levelManager.playerPrefab, levelManager.playerPrefab2) = (player1, player2);
(levelManager.respawnPoint1_1, levelManager.respawnPoint1_2, levelManager.respawnPoint1_3, levelManager.respawnPoint1_4) = (Point(-8, 4), Point(-8, -4), Point(-4, 4), Point(-4, -4));
(levelManager.respawnPoint2_1, levelManager.respawnPoint2_2, levelManager.respawnPoint2_3, levelManager.respawnPoint2_4) = (Point(8, 4), Point(8, -4), Point(4, 4), Point(4, -4));
new GameObject("Fondo", typeof(Rigidbody2D), typeof(ParallaxFondo)).GetComponent<ParallaxFondo>().Speed = -0.5f;
new GameObject("Luna", typeof(Rigidbody2D), typeof(ParallaxLuna)).GetComponent<ParallaxLuna>().Speed = -0.2f;
// The clones are active and run Awake at once; their Start waits for the next frame.
var p1 = Object.Instantiate(player1, new Vector2(-6, 0), Quaternion.identity);
var p2 = Object.Instantiate(player2, new Vector2(6, 0), Quaternion.identity);
Frames(1);
Console.WriteLine($"parallax: Fondo moves at {GameObject.Find("Fondo").GetComponent<Rigidbody2D>().velocity}, Luna at {GameObject.Find("Luna").GetComponent<Rigidbody2D>().velocity}");

// Play.
Input.SetAxisRaw("P2_Vertical", 1);
Input.SetAxisRaw("P2_Horizontal", 1);
// Each of the three frames sends FixedUpdate, then Update, while both axes stay held, since Input
// keeps the last value set.
Frames(3);
Console.WriteLine($"P2 drives 3 frames: turned to {p2.transform.eulerAngles.z:0} degrees, velocity {p2.GetComponent<Rigidbody2D>().velocity}, isRunning {p2.GetComponent<Animator>().GetBool("isRunning")}");
Input.SetAxisRaw("P2_Vertical", 0);
Input.SetAxisRaw("P2_Horizontal", 0);
Frames(2);
Console.WriteLine($"P2 lets go for 2 frames: velocity {p2.GetComponent<Rigidbody2D>().velocity}, isRunning {p2.GetComponent<Animator>().GetBool("isRunning")}");
Input.SetKey("q", true);
Frames(1);
Console.WriteLine($"P1 holds q: PunchingLeft {p1.GetComponent<Animator>().GetBool("PunchingLeft")}");
// Keys stay held until released, so q is let go before later frames read it.
Input.SetKey("q", false);

// The bool cast below turns false only once Object.Destroy has taken the decoy out of the scene,
// so true means it survived.
Touch(p1, decoy);
Console.WriteLine($"P1 touches the decoy: it is still there: {(bool)decoy}");
foreach (var chest in chests1) Touch(p1, chest);
// One frame after the pickups, so scripts that poll the inventory per frame, such as the pads, see
// the filled slots before they are printed.
Frames(1);
Console.WriteLine($"P1 opens its three chests: slots {Slots(loot1)}, lights {string.Join(" ", lights1.Select(light => light.GetComponent<Animator>().GetBool("isUsed")))}, Pad1 Ignition {pad1.GetComponent<Animator>().GetBool("Ignition")}, Pad2 sprite shown {pad2.GetComponent<SpriteRenderer>().enabled}");
Touch(p2, chests1[0]);
Console.WriteLine($"P2 touches P1's ration chest: P2 slots {Slots(loot2)}");
Touch(p2, looseLoot);
Console.WriteLine($"P2 picks up the loose loot: P2 slots {Slots(loot2)}, the loot is gone: {!looseLoot}");
Touch(p2, pit);
// Find skips the inactive prefab, so this returns the active clone the pit produced, named after
// the prefab with "(Clone)" appended.
var dropped = GameObject.Find("DroppedPickupSpawnedRation2(Clone)");
Console.WriteLine($"P2 falls into the pit: its ration dropped at {(Vector2)dropped.transform.position}, P2 slots {Slots(loot2)}, icons left {Icons(loot2)}, isDead {p2.GetComponent<Animator>().GetBool("isDead")}");
// DestroyPlayer is sent by hand, as the death clip's end event would, and only when the death flag
// is set.
if (p2.GetComponent<Animator>().GetBool("isDead")) p2.SendMessage("DestroyPlayer");
// The old P2 is out of the scene and the prefab is inactive, so the first active P2-tagged object
// is the respawned clone.
var newP2 = GameObject.FindGameObjectWithTag("P2");
Frames(1);
Console.WriteLine($"P2's death clip ends: the old P2 is gone: {!p2}, a new P2 stands at {(Vector2)newP2.transform.position}");
Touch(newP2, dropped);
Console.WriteLine($"P2 touches its dropped ration: P2 slots {Slots(loot2)}");
// A collision reaches both sides, player first, each holding the other object in Collision2D.
p1.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = pad1 });
pad1.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = p1 });
Console.WriteLine($"P1 reaches its pad with the key: Finish {pad1.GetComponent<Animator>().GetBool("Finish")}, P1 is gone: {!p1}");
// GameOver is the launch clip's end event; the pad tests show it loading scene 5 for the End1 pad.
if (pad1.GetComponent<Animator>().GetBool("Finish")) pad1.SendMessage("GameOver");
Console.WriteLine($"the launch clip ends: scene {SceneManager.GetActiveScene().buildIndex} is loaded");

// Scene 5, the winner's screen.
new GameObject("MenuManager", typeof(MenuManager)).GetComponent<MenuManager>().Exit();

// A frame: Start once on each active object before its first frame, then FixedUpdate and Update.
void Frames(int count)
{
    for (var frame = 0; frame < count; frame++)
    {
        // The list is taken once a frame: objects created during it wait for the next frame, and
        // inactive prefabs are never included.
        var objects = Object.FindObjectsOfType<GameObject>();
        // Where(started.Add) filters and records in one pass, so Start reaches only objects never
        // seen before.
        foreach (var gameObject in objects.Where(started.Add)) gameObject.SendMessage("Start");
        // The implicit bool drops objects destroyed earlier in this same frame, so they get no
        // further messages.
        foreach (var gameObject in objects.Where(g => g)) gameObject.SendMessage("FixedUpdate");
        foreach (var gameObject in objects.Where(g => g)) gameObject.SendMessage("Update");
    }
}

// A contact reaches both objects.
void Touch(GameObject player, GameObject other)
{
    // Each side receives the other's collider; GetComponent<Collider2D> matches a box or circle
    // collider, and an object with neither passes null.
    player.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
    other.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
}

GameObject Prefab(string name, string tag = "Untagged", params Type[] components)
{
    var prefab = new GameObject(name, components) { tag = tag };
    prefab.SetActive(false);
    return prefab;
}

// LootControlP1 or P2: the inventory, its three slots and the loot it drops.
GameObject LootControl(string player, Type inventoryType, string slot, params Type[] droppedTypes)
{
    var lootControl = new GameObject("LootControl" + player, inventoryType);
    // The inventory is the only MonoBehaviour on this object; dynamic lets Inventory and
    // Inventory2 be filled through the same field names.
    dynamic inventory = lootControl.GetComponent<MonoBehaviour>();
    inventory.isFull = new bool[3];
    inventory.slots = new[] { new GameObject(slot), new GameObject(slot + " (1)"), new GameObject(slot + " (2)") };
    // Prefabs named "Dropped" plus the type name, e.g. "DroppedPickupSpawnedRation2", the name the
    // pit lookup searches for.
    var dropped = droppedTypes.Select(type => Prefab("Dropped" + type.Name, "Untagged", typeof(BoxCollider2D), type)).ToArray();
    for (var i = 0; i < 3; i++) ((dynamic)dropped[i].GetComponent<MonoBehaviour>()).item = icons[i];
    (inventory.item1, inventory.item2, inventory.item3) = (dropped[0], dropped[1], dropped[2]);
    return lootControl;
}

// One light a slot, each following its inventory.
GameObject[] Lights(GameObject lootControl, params Type[] lightTypes) => lightTypes.Select(type =>
{
    var light = new GameObject("SlotLight", typeof(Animator), type);
    ((dynamic)light.GetComponent<MonoBehaviour>()).inventory = (dynamic)lootControl.GetComponent<MonoBehaviour>();
    return light;
}).ToArray();

// The ration, card and key chests of one player.
GameObject[] Chests(GameObject lootControl, params Type[] chestTypes) => chestTypes.Select((type, i) =>
{
    var chest = new GameObject(type.Name, typeof(BoxCollider2D), typeof(Animator), type);
    dynamic pickup = chest.GetComponent<MonoBehaviour>();
    (pickup.InventoryObject, pickup.item) = (lootControl, icons[i]);
    return chest;
}).ToArray();

// Formats the flags, e.g. "True False False" when only the ration slot is filled.
string Slots(GameObject lootControl) => string.Join(" ", (bool[])((dynamic)lootControl.GetComponent<MonoBehaviour>()).isFull);

// Counts icon children under all three slots; Destroy unparents, so destroyed icons no longer
// count.
int Icons(GameObject lootControl) => ((GameObject[])((dynamic)lootControl.GetComponent<MonoBehaviour>()).slots).Sum(slot => slot.transform.Cast<Transform>().Count());

Transform Point(float x, float y)
{
    var point = new GameObject("RespawnPoint").transform;
    point.position = new Vector2(x, y);
    return point;
}
