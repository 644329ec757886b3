/*
 * When the P1-tagged object enters, plays goodLoot and fills the lowest empty slot of the
 * Inventory on InventoryObject. It places the matching prefab under that slot (item for 0, item2
 * for 1, item3 for 2), then destroys this pickup. Any other object only plays badLoot. With all
 * slots full the sound still plays, but nothing is stored and the pickup stays.
 */
using UnityEngine;

public class Pickup : MonoBehaviour
{
    private Inventory inventory;
    public GameObject InventoryObject;

    public GameObject item;
    public GameObject item2;
    public GameObject item3;

    void Start()
    {
        this.inventory = this.InventoryObject.GetComponent<Inventory>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P1"))
        {
            SoundManager.PlaySound("goodLoot");
            int i = 0;
            // isFull is indexed up to slots.Length, so it needs at least as many entries as slots.
            while (i < this.inventory.slots.Length)
            {
                // Scanning stops at the first false flag; for example, flags [true, false, false]
                // store item2 in slot 1.
                if (!this.inventory.isFull[i])
                {
                    if (i == 0)
                    {

                        this.inventory.isFull[0] = true;
                        // With false, the new icon keeps the prefab's local layout relative to the
                        // slot's transform.
                        Instantiate(this.item, this.inventory.slots[0].transform, false);
                        Destroy(base.gameObject);
                        // Returning right after Destroy ensures only one slot is filled per touch.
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
