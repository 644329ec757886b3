/*
 * Steers the second player: each frame it reads the "P2_Horizontal" and "P2_Vertical" axes into
 * fields, and each physics step it turns the object and sets its Rigidbody2D velocity from the
 * last values read. It then sets the "isRunning" animator flag and plays the step sound while
 * there is vertical input.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class Player2Movement : MonoBehaviour
{
    private float _horizontalInput;
    private float _verticalInput;

    public int movementSpeed;
    public int rotationSpeed;

    private Animator anim;
    private Rigidbody2D rb2d;

    // Start is called before the first frame update
    private void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();

        anim = GetComponent<Animator>();
        anim.SetBool("isRunning", false);
    }

    // Update is called once per frame
    private void Update()
    {
        GetPlayerInput();
    }

    private void FixedUpdate()
    {
        RotatePlayer();
        MovePlayer();

        // Any nonzero vertical input counts as moving, so the step sound is requested on every
        // physics step until the axis returns to zero.
        if (_verticalInput > 0 || _verticalInput < 0)
        {

            SoundManager.PlaySound("step");
            anim.SetBool("isRunning", true);

        }
        else
        {

            anim.SetBool("isRunning", false);

        }
    }

    private void GetPlayerInput()
    {
        _horizontalInput = Input.GetAxisRaw("P2_Horizontal");
        _verticalInput = Input.GetAxisRaw("P2_Vertical");
    }

    private void RotatePlayer()
    {
        // With horizontal input 1 and rotationSpeed 4, this gives -4, which turns the object 4
        // degrees clockwise per physics step.
        float rotationAmount = -_horizontalInput * rotationSpeed; //negative because we're going to rotate clockwise

        transform.Rotate(Vector3.forward * rotationAmount);
    }

    private void MovePlayer()
    {
        // Vertical input 1 with movementSpeed 3 sets a velocity of 3 units per second along the
        // object's negative local x axis.
        rb2d.velocity = transform.right * _verticalInput * -movementSpeed;
    }
}
