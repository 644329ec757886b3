/*
 * Performs the same pit death as the first player's handler, but for player two. It is wired to
 * the "LootControlP2" Inventory2, the "Slot2" slot objects and LevelManager.Respawn2. The order is
 * the same: sound, collider off, dropped items, slots cleared, then "isDead".
 */
using UnityEngine;

public class PlayerDeath2 : MonoBehaviour
{
    private GameObject InventoryObject;
    private Inventory2 inventory;
    private Animator anim;
    CircleCollider2D box;
    // Start is called before the first frame update

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("isDead", false);
        box = GetComponent<CircleCollider2D>();
        InventoryObject = GameObject.Find("LootControlP2");
        // Start needs an object named "LootControlP2" carrying an Inventory2 component in the
        // scene.
        inventory = InventoryObject.GetComponent<Inventory2>();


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

            // Each pass marks slot i as free and destroys every child of the objects named
            // "Slot2", "Slot2 (1)" and "Slot2 (2)".
            for(int i = 0; i < inventory.slots.Length; i++)
            {
                        inventory.isFull[i] = false;
                         
                         GameObject slot1 = GameObject.Find("Slot2");
                         if (slot1)
                         {
                          foreach (Transform child in slot1.transform) {
                              GameObject.Destroy(child.gameObject);
                          }
                        }
                           GameObject slot2 = GameObject.Find("Slot2 (1)");
                           if (slot2)
                           {
                              foreach (Transform child in slot2.transform) {
                                GameObject.Destroy(child.gameObject);
                             }
                            }
                            GameObject slot3 = GameObject.Find("Slot2 (2)");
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

        // Destroy takes effect only after the current frame, so the Respawn2 call below still
        // runs.
        Destroy(gameObject);
        LevelManager.instance.Respawn2();
    }
}
