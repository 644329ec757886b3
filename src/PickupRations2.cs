/*
 * Acts as a one-time box for player two. When the P2-tagged object enters, it plays goodLoot,
 * marks slot 0 of the Inventory2 full and places item under that slot. It then turns off its own
 * collider and plays CajaOpened. Any other object only plays badLoot.
 */
using UnityEngine;

public class PickupRations2 : MonoBehaviour
{
    private Inventory2 inventory;
    private BoxCollider2D col;
    private Animator anim;

    public GameObject InventoryObject;

    public GameObject item;
    void Start()
    {
        anim = GetComponent<Animator>();   
        this.inventory = this.InventoryObject.GetComponent<Inventory2>();
        col = GetComponent<BoxCollider2D>();
    }

   private void OnTriggerEnter2D(Collider2D other)
    {
        
        if (other.CompareTag("P2")) {
            SoundManager.PlaySound("goodLoot");
            // Slot 0 is set without checking whether it is already full.
            this.inventory.isFull[0] = true;
            Instantiate(this.item, this.inventory.slots[0].transform, false);
            // Disabling the BoxCollider2D stops further trigger events, so the box gives its item
            // only once.
            col.enabled = false;
            anim.SetTrigger("CajaOpened");
        }
        else 
        {
            SoundManager.PlaySound("badLoot");
        }
    }
}
