/*
 * Plays the badLoot sound when an object tagged P1 or P2 enters this trigger, and changes nothing
 * else.
 */
using UnityEngine;

public class FakeLoot : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("P1") || other.CompareTag("P2"))
        {
            SoundManager.PlaySound("badLoot");
        }
    }
}
