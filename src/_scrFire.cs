/*
 * Sways a short-lived object side to side around its starting x and destroys it on the 31st
 * physics step.
 */
using UnityEngine;

public class _scrFire : MonoBehaviour
{
    float startX;
    float pivoX;
    float pivoXB;
    int time;

    void Start()
    {
        startX = transform.position.x;
        pivoXB = 1;
    }

    void FixedUpdate()
    {
        time++;
        if (time > 30)
        {
            Destroy(gameObject);
        }
        // pivoX moves 0.04 per step and turns back once it passes ±0.8. The y position is kept as
        // it is.
        pivoX += 0.04f * pivoXB;
        if (pivoX > 0.8f)
        {
            pivoXB = -1;
        }
        else if (pivoX < -0.8f)
        {
            pivoXB = 1;
        }

        transform.position = new Vector2(startX + pivoX, transform.position.y);
    }
}
