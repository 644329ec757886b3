/*
 * Holds player two's slot flags and slot objects, which the pickups fill. SpawnDroppedItems puts
 * every held item back into the world around the player and clears each flag it spawns. The
 * P2-tagged player is found again each physics step, so drops follow whichever player object
 * exists.
 */
using UnityEngine;

public class Inventory2 : MonoBehaviour
{
    /// <summary>
    /// Indices 0, 1 and 2 are read directly here and by the pickups, so the array needs at least
    /// three entries.
    /// </summary>
    public bool[] isFull;
    public GameObject[] slots;

    public GameObject item1;
    public GameObject item2;
    public GameObject item3;

    GameObject player;


    void FixedUpdate()
    {
        player = GameObject.FindGameObjectWithTag("P2");
    }

    /// <summary>
    /// player must have been found by at least one FixedUpdate before this is called.
    /// </summary>
    public void SpawnDroppedItems()
    {
        // The first pass spawns every held item and clears its flag, so later passes find no flag
        // set.
        for (int i = 0; i < isFull.Length; i++)
        {
            if (isFull[0] == true)
            {
                Vector2 current = new Vector2(player.transform.position.x, player.transform.position.y);

                Instantiate(item1, current, Quaternion.identity);
                isFull[0] = false;
            }
            if (isFull[1] == true)
            {
                // The items are offset along x: slot 0 at the player, slot 1 at +0.2 and slot 2 at
                // −0.2, so they do not overlap.
                Vector2 current = new Vector2(player.transform.position.x + 0.2f, player.transform.position.y);

                Instantiate(item2, current, Quaternion.identity);
                isFull[1] = false;
            }
            if(isFull[2] == true)
            {
                Vector2 current = new Vector2(player.transform.position.x - 0.2f, player.transform.position.y);
                
                Instantiate(item3, current, Quaternion.identity);
                isFull[2] = false;
            }
            
        }
    }
}
