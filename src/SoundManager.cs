/*
 * Loads six audio clips from Resources into static fields on Start and keeps this object's
 * AudioSource in a static field. Any script can then call PlaySound with a short name, without
 * holding a reference to this object.
 */
using UnityEngine;
 

public class SoundManager : MonoBehaviour
{
    public static AudioClip respawnSound, deathSound, goodLootSound, badLootSound, stepSound, launchSound;
    static AudioSource audioSrc;
    void Start()
    {
        // Resources.Load returns null when no asset with that path exists under a Resources
        // folder.
        respawnSound = Resources.Load<AudioClip> ("7-respawn");
        deathSound = Resources.Load<AudioClip> ("5-muerte-por-caida-espacial-al-infinito");
        goodLootSound = Resources.Load<AudioClip> ("2-item-encontrado");
        badLootSound = Resources.Load<AudioClip> ("3-item-no-encontrado");
        stepSound = Resources.Load<AudioClip> ("4-pisadas-espaciales");
        launchSound = Resources.Load<AudioClip> ("6-nave-huyendo");
        audioSrc = GetComponent <AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static void PlaySound(string clip)
    {
        // A name that matches none of the six cases plays nothing. PlayOneShot lets calls that
        // overlap play over each other instead of cutting each other off.
        switch (clip)
        {
            case "respawn":
            audioSrc.PlayOneShot(respawnSound);
            break;
            case "death":
            audioSrc.PlayOneShot(deathSound);
            break;
            case "goodLoot":
            audioSrc.PlayOneShot(goodLootSound);
            break;
            case "badLoot":
            audioSrc.PlayOneShot(badLootSound);
            break;
            case "step":
            audioSrc.PlayOneShot(stepSound);
            break;
            case "launch":
            audioSrc.PlayOneShot(launchSound);
            break;
        }
    }
}
