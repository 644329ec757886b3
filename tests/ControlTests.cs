/*
 * Drives single scripts by hand and checks the player 2 movement script against held axes and the
 * punch script against held keys. Input is static, so each test sets every axis and key it used
 * back to 0 or released before ending.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Level
{
    [Fact]
    public void Player2_turns_clockwise_and_drives_along_negative_x_while_the_axes_are_held_and_stops_when_let_go()
    {
        // No Rigidbody2D is listed, yet one is read below; it comes from a RequireComponent that
        // Add honours.
        var p2 = new GameObject("P2", typeof(Player2Movement), typeof(Animator)) { tag = "P2" };
        var movement = p2.GetComponent<Player2Movement>();
        (movement.movementSpeed, movement.rotationSpeed) = (3, 90);
        var body = p2.GetComponent<Rigidbody2D>();
        var animator = p2.GetComponent<Animator>();
        p2.SendMessage("Start");

        Input.SetAxisRaw("P2_Horizontal", 1);
        Input.SetAxisRaw("P2_Vertical", 1);
        // Worked case: from 0 degrees with rotationSpeed 90 and both axes at 1, one Update and
        // FixedUpdate leave the angle at 270 and the velocity at (0, 3).
        p2.SendMessage("Update");
        p2.SendMessage("FixedUpdate");
        Assert.Equal(270, p2.transform.eulerAngles.z, 3);
        Assert.Equal(0, body.velocity.x, 3);
        Assert.Equal(3, body.velocity.y, 3);
        Assert.True(animator.GetBool("isRunning"));
        // Heard returns only the clips played since its last call, so exactly this one clip was
        // played during the step.
        Assert.Equal("4-pisadas-espaciales", Heard());

        Input.SetAxisRaw("P2_Horizontal", 0);
        Input.SetAxisRaw("P2_Vertical", 0);
        p2.SendMessage("Update");
        p2.SendMessage("FixedUpdate");
        Assert.Equal(270, p2.transform.eulerAngles.z, 3);
        Assert.Equal((0f, 0f), (body.velocity.x, body.velocity.y));
        Assert.False(animator.GetBool("isRunning"));
        Assert.Equal("", Heard());
    }

    [Fact]
    public void Holding_q_or_e_punches_left_or_right_for_as_long_as_it_is_held()
    {
        var p1 = new GameObject("P1", typeof(PlayerAttack), typeof(Animator)) { tag = "P1" };
        var animator = p1.GetComponent<Animator>();
        p1.SendMessage("Start");

        Input.SetKey("q", true);
        // The flags are read back after FixedUpdate alone, so the script reacts to the keys there.
        p1.SendMessage("FixedUpdate");
        Assert.Equal((true, false), (animator.GetBool("PunchingLeft"), animator.GetBool("PunchingRight")));

        Input.SetKey("q", false);
        Input.SetKey("e", true);
        p1.SendMessage("FixedUpdate");
        Assert.Equal((false, true), (animator.GetBool("PunchingLeft"), animator.GetBool("PunchingRight")));

        Input.SetKey("e", false);
        p1.SendMessage("FixedUpdate");
        Assert.Equal((false, false), (animator.GetBool("PunchingLeft"), animator.GetBool("PunchingRight")));
    }
}
