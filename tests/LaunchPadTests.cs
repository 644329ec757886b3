/*
 * Checks both launch pad scripts against their owners' inventories. With all three flags set,
 * FixedUpdate sets Ignition and hides the other pad's sprite; clearing one flag undoes both. Only
 * the owner holding the key launches, which sets Finish, destroys it and plays a clip; GameOver
 * then loads 5 or 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LaunchPadTests : Level
{
    public LaunchPadTests()
    {
        // The pads get no collider, since collisions arrive by message.
        new GameObject("Pad1", typeof(Animator), typeof(SpriteRenderer), typeof(EndGame)) { tag = "End1" };
        new GameObject("Pad2", typeof(Animator), typeof(SpriteRenderer), typeof(EndGame2)) { tag = "End2" };
    }

    [Theory]
    [InlineData("End1", "End2", "P1")]
    [InlineData("End2", "End1", "P2")]
    public void With_all_three_slots_full_the_pad_ignites_and_hides_the_other_pad_until_one_empties(string padTag, string otherTag, string owner)
    {
        var pad = GameObject.FindGameObjectWithTag(padTag);
        var otherSprite = GameObject.FindGameObjectWithTag(otherTag).GetComponent<SpriteRenderer>();
        pad.SendMessage("Start");

        IsFull(owner)[0] = IsFull(owner)[1] = IsFull(owner)[2] = true;
        pad.SendMessage("FixedUpdate");
        Assert.True(pad.GetComponent<Animator>().GetBool("Ignition"));
        Assert.False(otherSprite.enabled);

        IsFull(owner)[1] = false;
        pad.SendMessage("FixedUpdate");
        Assert.False(pad.GetComponent<Animator>().GetBool("Ignition"));
        Assert.True(otherSprite.enabled);
    }

    [Theory]
    [InlineData("End1", "P1", "P2", 5)]
    [InlineData("End2", "P2", "P1", 6)]
    public void Only_the_owner_with_the_key_launches_and_the_end_of_the_clip_loads_the_winners_scene(string padTag, string owner, string other, int scene)
    {
        var pad = GameObject.FindGameObjectWithTag(padTag);
        var player = new GameObject(owner) { tag = owner };
        pad.SendMessage("Start");
        pad.SendMessage("FixedUpdate");

        pad.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
        // Only slot 2, the key's, is set; that alone must let the owner launch.
        IsFull(owner)[2] = true;
        // The owner's first touch came before the key flag, and this touch is from the other
        // player, so neither may launch.
        pad.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(other) { tag = other } });
        Assert.False(pad.GetComponent<Animator>().GetBool("Finish"));
        Assert.True((bool)player);
        Assert.Equal("", Heard());

        pad.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
        Assert.True(pad.GetComponent<Animator>().GetBool("Finish"));
        Assert.False((bool)player);
        Assert.Equal("6-nave-huyendo", Heard());

        // Sent by hand, as the launch clip's end event would.
        pad.SendMessage("GameOver");
        Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
    }
}
