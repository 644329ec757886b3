using UnityEngine;

public class SlotState2 : MonoBehaviour
{
    public Inventory inventory;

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
        // Polled every frame so the light follows isFull[1]; the inventory needs at least two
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
