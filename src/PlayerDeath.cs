/*
 * Handles the first player's fall into a pit. Touching a trigger tagged "Pit" plays the death
 * sound, disables the circle collider, has the "LootControlP1" Inventory spawn its dropped items,
 * clears its slots and their children, and sets "isDead". DestroyPlayer removes the player and
 * asks the LevelManager singleton to respawn it.
 */
using UnityEngine;

public class PlayerDeath : MonoBehaviour
{
    private GameObject InventoryObject;
    private Inventory inventory;
    private Animator anim;
    CircleCollider2D box;
    // Start is called before the first frame update

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("isDead", false);
        box = GetComponent<CircleCollider2D>();
        // Start needs an object named "LootControlP1" carrying an Inventory component in the
        // scene.
        InventoryObject = GameObject.Find("LootControlP1");
        inventory = InventoryObject.GetComponent<Inventory>();

    }

      private void OnTriggerEnter2D(Collider2D col)
      {
         if (col.tag == "Pit")
         {
            SoundManager.PlaySound("death");
             // With the collider disabled, later trigger contacts no longer raise this event and
             // repeat the death sequence.
             box.enabled = false;
            inventory.SpawnDroppedItems();

            // Each pass marks slot i as free and destroys every child of the objects named "Slot",
            // "Slot (1)" and "Slot (2)".
            for(int i = 0; i < inventory.slots.Length; i++)
            {
                        inventory.isFull[i] = false;
                         
                         GameObject slot1 = GameObject.Find("Slot");
                         if (slot1)
                         {
                          foreach (Transform child in slot1.transform) {
                              GameObject.Destroy(child.gameObject);
                          }
                        }
                           GameObject slot2 = GameObject.Find("Slot (1)");
                           if (slot2)
                           {
                              foreach (Transform child in slot2.transform) {
                                GameObject.Destroy(child.gameObject);
                             }
                            }
                            GameObject slot3 = GameObject.Find("Slot (2)");
                             if (slot3)
                            {
                               foreach (Transform child in slot3.transform) {
                                GameObject.Destroy(child.gameObject);
                              }
                             }
            }

             anim.SetBool("isDead", true);
         }

      }

    private void DestroyPlayer()
    {

        // Destroy takes effect only after the current frame, so the Respawn call below still runs.
        Destroy(gameObject);
        LevelManager.instance.Respawn();
    }


}
