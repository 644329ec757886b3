/*
 * When the P2-tagged object enters, plays goodLoot and fills the first empty slot, 0, 1 or 2, of
 * the Inventory2 on InventoryObject. It places item, item2 or item3 under that slot and destroys
 * this pickup. Any other object only plays badLoot.
 */
using UnityEngine;

public class Pickup2 : MonoBehaviour
{
    private Inventory2 inventory2;
    public GameObject InventoryObject;

    public GameObject item;
    public GameObject item2;
    public GameObject item3;

    void Start()
    {
        this.inventory2 = this.InventoryObject.GetComponent<Inventory2>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P2"))
        {
            SoundManager.PlaySound("goodLoot");
            int i = 0;
            while (i < this.inventory2.slots.Length)
            {
                // These checks use fixed indices 0, 1 and 2 rather than i, so every pass tests the
                // same slots in the same order. With all three full, each pass falls through and
                // nothing is stored. The counter only limits how many passes run.
                if (!this.inventory2.isFull[0])
                {

                    this.inventory2.isFull[0] = true;
                    Instantiate(this.item, this.inventory2.slots[0].transform, false);
                    Destroy(base.gameObject);
                    // Returning after the first fill ensures one touch stores at most one item.
                    return;
                }
                if (!this.inventory2.isFull[1])
                {
                    this.inventory2.isFull[1] = true;
                    Instantiate(this.item2, this.inventory2.slots[1].transform, false);
                    Destroy(base.gameObject);
                    return;
                }
                if (!this.inventory2.isFull[2])
                {
                    this.inventory2.isFull[2] = true;
                    Instantiate(this.item3, this.inventory2.slots[2].transform, false);
                    Destroy(base.gameObject);
                    return;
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
