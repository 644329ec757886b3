/*
 * Acts as a one-time box for player one. When the P1-tagged object enters, it plays goodLoot,
 * marks slot 2 of the Inventory full and places item under that slot. It then turns off its own
 * collider and plays CajaOpened. Any other object only plays badLoot.
 */
using UnityEngine;

public class PickupKey : MonoBehaviour
{
    private Inventory inventory;
    private BoxCollider2D col;
    private Animator anim;

    public GameObject InventoryObject;

    public GameObject item;

    void Start()
    {
        anim = GetComponent<Animator>();
        this.inventory = this.InventoryObject.GetComponent<Inventory>();
        col = GetComponent<BoxCollider2D>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P1"))
        {
            SoundManager.PlaySound("goodLoot");
            // Slot 2 is the one the end-game collision checks before finishing.
            this.inventory.isFull[2] = true;
            Instantiate(this.item, this.inventory.slots[2].transform, false);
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
