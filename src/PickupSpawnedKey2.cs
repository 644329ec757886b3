/*
 * When the P2-tagged object enters, marks slot 2 of the Inventory2 found on LootControlP2 full,
 * places item under that slot and destroys this object. Other objects only play badLoot.
 */
using UnityEngine;

public class PickupSpawnedKey2 : MonoBehaviour
{
    private GameObject InventoryObject;
    private Inventory2 inventory;

    public GameObject item;

    void Start()
    {
        InventoryObject = GameObject.Find("LootControlP2");
        this.inventory = this.InventoryObject.GetComponent<Inventory2>();
    }


    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P2"))
        {
            SoundManager.PlaySound("goodLoot");
                      
            // Setting slot 2 is what lets the end-game collision fire Finish.
            this.inventory.isFull[2] = true;
            Instantiate(this.item, this.inventory.slots[2].transform, false);
            Destroy(base.gameObject);
            
            
        }
        else
        {
            SoundManager.PlaySound("badLoot");
        }
    }
}
