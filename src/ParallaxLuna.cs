/*
 * Each frame sets this object's Rigidbody2D horizontal velocity to Speed and keeps its vertical
 * velocity, so it drifts sideways at a constant rate.
 */
using UnityEngine;

public class ParallaxLuna : MonoBehaviour
{
    float StartPosition;
    public float Speed;

    void Start()
    {
        this.StartPosition = this.transform.position.x;

    }
    void Update()
    {

        this.GetComponent<Rigidbody2D>().velocity = new Vector2(Speed, this.GetComponent<Rigidbody2D>().velocity.y);

    }
}
