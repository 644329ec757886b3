/*
 * Each frame copies whether slot 0 of the assigned Inventory2 is full into the Animator's isUsed
 * bool, so this graphic follows player two's first slot.
 */
using UnityEngine;

public class SlotState4 : MonoBehaviour
{
    public Inventory2 inventory;

    public Animator anim;

    void Start()
    {
        // Replaces any Animator assigned in the Inspector with the one on this object.
        anim = GetComponent<Animator>();
        anim.SetBool("isUsed",false);
        
    }

    void Update()
    {
        if(inventory.isFull[0] == true)
        {
            anim.SetBool("isUsed",true);
        }
        else
        {
            anim.SetBool("isUsed",false);
        }
    }
}
