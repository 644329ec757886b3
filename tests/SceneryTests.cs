/*
 * Drives the menu background and parallax components with FixedUpdate, Start and Update messages,
 * and checks the resulting UV offset and body velocity.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneryTests : Level
{
    [Fact]
    public void The_menu_background_sweeps_up_to_0_18_and_back_down_to_0()
    {
        var background = new GameObject("Background", typeof(RawImage), typeof(AnimationManager));
        var image = background.GetComponent<RawImage>();
        background.GetComponent<AnimationManager>().background = image;

        background.SendMessage("FixedUpdate");
        // One step moves x by the speed 0.005 times the 0.02 s step, so reaching 0.18 takes 1800
        // steps each way.
        Assert.Equal(0.005f * 0.02f, image.uvRect.x, 6);

        float highest = 0;
        var steps = 1;
        // The 10000 cap stops the loop if x never returns to 0.
        for (; image.uvRect.x > 0 && steps < 10000; steps++)
        {
            background.SendMessage("FixedUpdate");
            highest = Math.Max(highest, image.uvRect.x);
        }
        Assert.InRange(highest, 0.18f, 0.1802f);
        Assert.InRange(image.uvRect.x, -0.0001f, 0f);
        // 36 seconds up and 36 down, at 50 steps a second.
        Assert.InRange(steps, 3595, 3610);

        background.SendMessage("FixedUpdate");
        background.SendMessage("FixedUpdate");
        // Two more steps after reaching 0 show the sweep turns back up instead of going negative.
        Assert.True(image.uvRect.x > 0);
    }

    [Theory]
    [InlineData(typeof(ParallaxFondo))]
    [InlineData(typeof(ParallaxLuna))]
    public void A_parallax_layer_moves_at_its_speed_and_keeps_its_vertical_velocity(Type layerType)
    {
        var layer = new GameObject("Layer", typeof(Rigidbody2D), layerType);
        ((dynamic)layer.GetComponent<MonoBehaviour>()).Speed = 2.5f;
        var body = layer.GetComponent<Rigidbody2D>();
        // The preset y of -1 must survive, since only x is meant to come from Speed.
        body.velocity = new Vector2(0, -1);

        layer.SendMessage("Start");
        layer.SendMessage("Update");

        Assert.Equal((2.5f, -1f), (body.velocity.x, body.velocity.y));
    }
}
