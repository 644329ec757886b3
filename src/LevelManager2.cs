/*
 * Keeps a static instance set in Awake and respawns a single player prefab at one fixed point,
 * without playing a sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager2 : MonoBehaviour
{
    public static LevelManager2 instance;

    [Header("Respawn Points")]
    public Transform respawnPoint;
    public GameObject playerPrefab;


    private void Awake()
    {
        instance = this;
    }

    public void Respawn()
    {
        Instantiate(playerPrefab, respawnPoint.position, Quaternion.identity);
    }
}
