/*
 * Works like player two's general pickup but finds its Inventory2 on the object named
 * LootControlP2 in Start, so it needs no Inspector reference. When the P2-tagged object enters, it
 * plays goodLoot and fills the lowest empty slot with item, item2 or item3 under that slot's
 * transform. It then destroys itself. Other objects only play badLoot, and with all slots full
 * nothing is stored.
 */
using UnityEngine;

public class PickupSpawned2 : MonoBehaviour
{
    private GameObject InventoryObject;
    private Inventory2 inventory;

    public GameObject item;
    public GameObject item2;
    public GameObject item3;

    void Start()
    {
        // Start must run before any trigger, and an object with this exact name must exist in the
        // scene.
        InventoryObject = GameObject.Find("LootControlP2");
        this.inventory = this.InventoryObject.GetComponent<Inventory2>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P2"))
        {
            SoundManager.PlaySound("goodLoot");
            int i = 0;
            // isFull is indexed up to slots.Length, so it needs at least as many entries as slots.
            while (i < this.inventory.slots.Length)
            {
                // The first false flag wins; for example, flags [false, true, false] store item in
                // slot 0.
                if (!this.inventory.isFull[i])
                {
                    if (i == 0)
                    {

                        this.inventory.isFull[0] = true;
                        Instantiate(this.item, this.inventory.slots[0].transform, false);
                        Destroy(base.gameObject);
                        // Returning right after Destroy ensures one touch fills at most one slot.
                        return;
                        
                    }
                    else if (i == 1)
                    {
                        this.inventory.isFull[1] = true;
                        Instantiate(this.item2, this.inventory.slots[1].transform, false);
                        Destroy(base.gameObject);
                        return;
                    }
                    else if (i == 2)
                    {
                        this.inventory.isFull[2] = true;
                        Instantiate(this.item3, this.inventory.slots[2].transform, false);
                        Destroy(base.gameObject);
                        return;
                    }

                }
                i++;
            }
            
            
        }
        else
        {
            SoundManager.PlaySound("badLoot");
        }
    }
}
