/*
 * Checks that PlaySound maps each name to its clip, and that an unknown name leaves nothing heard
 * since the last check.
 */
using Xunit;

public class SoundTests : Level
{
    [Fact]
    public void Each_name_plays_the_clip_loaded_for_it_and_an_unknown_one_plays_nothing()
    {
        SoundManager.PlaySound("respawn");
        SoundManager.PlaySound("launch");
        SoundManager.PlaySound("step");
        Assert.Equal("7-respawn, 6-nave-huyendo, 4-pisadas-espaciales", Heard());

        SoundManager.PlaySound("unknown");
        Assert.Equal("", Heard());
    }
}
