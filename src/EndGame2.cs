/*
 * Mirrors the first end-game object for player two, reading Inventory2 from LootControlP2 and the
 * End1-tagged sprite. With all three slots full it sets Ignition and hides that sprite, otherwise
 * it clears Ignition and shows it. A collision with the P2-tagged object while slot 2 is full
 * fires Finish, removes the player, hides the sprite and plays the launch sound. Start must run
 * first because it sets inventory and sr.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndGame2 : MonoBehaviour
{
    public GameObject LootControl;

    private Inventory2 inventory;
    private Animator anim;
    private GameObject player;
    private GameObject endLoser;

    private SpriteRenderer sr;

    
    // Start is called before the first frame update
    void Start()
    {
        
        endLoser = GameObject.FindGameObjectWithTag("End1");
        anim = GetComponent<Animator>();
        // Overwrites the public LootControl, so any Inspector reference is replaced by the object
        // found by this name.
        LootControl = GameObject.Find("LootControlP2");
        inventory = LootControl.GetComponent<Inventory2>();
        sr = endLoser.GetComponent<SpriteRenderer>();
    }

    //Actualiza la variable del jugador, necesario para linkear el quitado del mismo
    void FixedUpdate()
    {
        // The player is looked up again every physics step, so Destroy in the collision handler
        // hits whichever P2 object was found last, including a respawned one.
        player = GameObject.FindGameObjectWithTag("P2");
        endLoser = GameObject.FindGameObjectWithTag("End1");

        if(inventory.isFull[0] == true && inventory.isFull[1] == true && inventory.isFull[2] == true)
        {
            anim.SetBool("Ignition", true);

            sr.enabled = false;
        }

        // This condition is the exact negation of the one above, so each step leaves Ignition and
        // the sprite in one matching state.
        if(inventory.isFull[0] == false || inventory.isFull[1] == false || inventory.isFull[2] == false)
        {
            anim.SetBool("Ignition", false);
            sr.enabled = true;
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {   
        // Only slot 2 is tested here, not all three slots.
        if ((collision.gameObject.tag == "P2") && inventory.isFull[2])
        {
            anim.SetTrigger("Finish");
            Destroy(player);
            sr.enabled = false;
            SoundManager.PlaySound("launch");
        }
    }

    private void GameOver()
    {
        // Loads the scene at build index 6.
        SceneManager.LoadScene(6);
    }

    
}
