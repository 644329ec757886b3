using UnityEngine;

public class SlotState5 : MonoBehaviour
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
        // Reads player two's inventory, index 1, every frame; that inventory needs at least two
        // slots.
        if (inventory.isFull[1] == true) 
        {
             anim.SetBool("isUsed", true);

        }
        else{
            
            anim.SetBool("isUsed", false);

        }
    }
}
