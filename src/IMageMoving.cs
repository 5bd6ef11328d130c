/*
 * Drags this object around with a single finger. Update calls Scroll each frame. Scroll reads the
 * first touch, turns its pixel movement since the last frame into a world offset, and clamps the
 * position to a fixed box. The static onpress flag is true from the touch's start until it ends or
 * is cancelled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IMageMoving : MonoBehaviour
{
    public static bool onpress = false;
    float xdiff;
    float ydiff;
    float initx;
    float inity;
    bool isMoving;
    private float offset;
    private float offset1;
    public float MinValue;
    public float MaxValue;

    // Use this for initialization
    void Start()
    {
    }

    #region Touch Rotation
    void Scroll()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began)
            {
                onpress = true;
                initx = touch.position.x;
                inity = touch.position.y;
            }
            if (touch.phase == TouchPhase.Moved)
            {
                xdiff = touch.position.x - initx;
                initx = touch.position.x;
                // Scaled by 0.015, so a 100 pixel drag in one frame moves the object 1.5 units.
                offset = xdiff * 0.015f;

                ydiff = touch.position.y - inity;
                inity = touch.position.y;
                offset1 = ydiff * 0.015f;

                Vector2 newPosition = new Vector3(transform.position.x + offset, transform.position.y + offset1, transform.position.z);
                // x stays in -7.5 to -2.575 and y in 2.420481 to 7.46; z is carried over unchanged
                // from the current position.
                newPosition.x = Mathf.Clamp(newPosition.x, -7.5f, -2.575f);
                newPosition.y = Mathf.Clamp(newPosition.y, 2.420481f, 7.46f);
                transform.position = new Vector3(newPosition.x, newPosition.y, transform.position.z);
            }
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                onpress = false;
            }
        }
    }
    #endregion

    // Update is called once per frame
    void Update()
    {
        Scroll();
    }

}
