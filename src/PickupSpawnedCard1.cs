/*
 * When the P1-tagged object enters, marks slot 1 of the Inventory found on LootControlP1 full,
 * places item under that slot and destroys this object. Other objects only play badLoot.
 */
using UnityEngine;

public class PickupSpawnedCard1 : MonoBehaviour
{
    private GameObject InventoryObject;
    private Inventory inventory;

    public GameObject item;

    void Start()
    {
        InventoryObject = GameObject.Find("LootControlP1");
        this.inventory = this.InventoryObject.GetComponent<Inventory>();
    }


    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P1"))
        {
            SoundManager.PlaySound("goodLoot");
                      
            // Slot 1 is set without checking whether it already holds an item.
            this.inventory.isFull[1] = true;
            Instantiate(this.item, this.inventory.slots[1].transform, false);
            Destroy(base.gameObject);
            
            
        }
        else
        {
            SoundManager.PlaySound("badLoot");
        }
    }
}
