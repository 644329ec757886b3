/*
 * Each physics step copies the held state of the Q and E keys onto the "PunchingLeft" and
 * "PunchingRight" animator flags, so a punch flag stays set only while its key is held.
 */
using UnityEngine;

public class PlayerAttack : MonoBehaviour
{
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("PunchingLeft", false);
        anim.SetBool("PunchingRight", false);
    }

    void FixedUpdate()
    {
        

        if (Input.GetKey("q")) { 
            anim.SetBool("PunchingLeft", true);
        }
        else
        {
            anim.SetBool("PunchingLeft", false);
        }
        if (Input.GetKey("e"))
        {
            anim.SetBool("PunchingRight", true);
        }
        else
        {
            anim.SetBool("PunchingRight", false);
        }


    }
}
