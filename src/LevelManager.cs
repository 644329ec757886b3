/*
 * Exposes a static instance set in Awake and respawns either player. Each call plays the respawn
 * sound, then instantiates that player's prefab at one of four Inspector-assigned points chosen at
 * random. Every call draws again, so the same point can come up twice in a row.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Holds whichever LevelManager ran Awake last; another one in the scene would replace it.
    /// </summary>
    public static LevelManager instance;

    [Header("Respawn Points")]
    public Transform respawnPoint1_1;
    public Transform respawnPoint1_2;
    public Transform respawnPoint1_3;
    public Transform respawnPoint1_4;
    public GameObject playerPrefab;

    public Transform respawnPoint2_1;
    public Transform respawnPoint2_2;
    public Transform respawnPoint2_3;
    public Transform respawnPoint2_4;
    public GameObject playerPrefab2;

    /// <summary>
    /// Read only right after it is set in the same call, so it carries nothing between calls.
    /// </summary>
    private int respawnIndex;


    private void Awake()
    {
        instance = this;
    }

    public void Respawn()
    {
        SoundManager.PlaySound("respawn");

        // The int overload of Random.Range excludes the upper bound, so the value is 0 to 3 and
        // exactly one branch below runs; for example, 2 uses respawnPoint1_3.
        respawnIndex = Random.Range(0, 4);

        //Player1
        if(respawnIndex == 0)
        {
            Instantiate(playerPrefab, respawnPoint1_1.position, Quaternion.identity);

        }
        if(respawnIndex == 1)
        {
            Instantiate(playerPrefab, respawnPoint1_2.position, Quaternion.identity);
        }
        if(respawnIndex == 2)
        {
            Instantiate(playerPrefab, respawnPoint1_3.position, Quaternion.identity);
        }
        if(respawnIndex == 3)
        {
            Instantiate(playerPrefab, respawnPoint1_4.position, Quaternion.identity);
        }
    }

    public void Respawn2()
    {
        SoundManager.PlaySound("respawn");

        // Same draw as Respawn, but over the second player's four points and playerPrefab2.
        respawnIndex = Random.Range(0, 4);

        //PLayer2
        if(respawnIndex == 0)
        {

            Instantiate(playerPrefab2, respawnPoint2_1.position, Quaternion.identity);
        }
        if(respawnIndex == 1)
        {
            Instantiate(playerPrefab2, respawnPoint2_2.position, Quaternion.identity);
        }
        if(respawnIndex == 2)
        {
            Instantiate(playerPrefab2, respawnPoint2_3.position, Quaternion.identity);
        }
        if(respawnIndex == 3)
        {
            Instantiate(playerPrefab2, respawnPoint2_4.position, Quaternion.identity);
        }
    }
}
