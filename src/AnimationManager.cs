/*
 * Scrolls a RawImage background's texture sideways and back to fake parallax. Each physics step it
 * moves the uvRect x offset up toward about 0.18, then back down to 0, and flips direction at each
 * end.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AnimationManager : MonoBehaviour
{
    public RawImage background;

    void Start()
    {

    }

    void FixedUpdate()
    {
        Parallax();
    }


    void Parallax()
    {

        // In FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s each call moves x by 1 ×
        // 0.005 × 0.02 = 0.0001, so one sweep takes about 36 s. x can pass a bound by one step
        // before the direction flips.
        if(direccion)
        {
            if ( background.uvRect.x < 0.18 )
            {
                background.uvRect = new Rect(background.uvRect.x + parallaxSpeed * 0.005f * Time.deltaTime, 0f, 1f, 1f);
            }
            else
            {
                direccion = false;
            }
        }
        else
        {
            if ( background.uvRect.x > 0 )
            {
                background.uvRect = new Rect(background.uvRect.x - parallaxSpeed * 0.005f * Time.deltaTime, 0f, 1f, 1f);
            }
            else
            {
                direccion = true;
            }
        }
    }







    /// <summary>
    /// True while the offset is increasing, false while it is decreasing.
    /// </summary>
    private bool direccion = true;

    private float parallaxSpeed = 1f;





}
