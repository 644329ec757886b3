using UnityEngine;

public class SlotState6 : MonoBehaviour
{
    public Inventory2 inventory;

    public Animator anim;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();


        anim.SetBool("isUsed", false);
    }

    // Update is called once per frame
    void Update()
    {
        // Reads player two's inventory, index 2, every frame; that inventory needs at least three
        // slots.
        if (inventory.isFull[2] == true) 
        {
             anim.SetBool("isUsed", true);

        }
        else{
            
            anim.SetBool("isUsed", false);

        }
    }
}
