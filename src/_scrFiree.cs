using UnityEngine;

/// <summary>
/// A rising flame particle that sways sideways and is destroyed after 31 fixed steps.
/// </summary>
public class _scrFiree : MonoBehaviour
{
    float startX;
    float posY;
    float pivoX;
    float pivoXB;
    int time;

    void Start()
    {
        startX = transform.position.x;
        posY = transform.position.y;

        pivoXB = 1;
    }

    void FixedUpdate()
    {
        time++;
        if (time > 30)
        {
            Destroy(gameObject);
        }
        // pivoX swings between about -0.15 and 0.15 and is added to the start x, so the flame
        // wobbles around its path.
        pivoX += 0.04f * pivoXB;
        if (pivoX > 0.15f)
        {
            pivoXB = -1;
        }
        if (pivoX < -0.15f)
        {
            pivoXB = 1;
        }
        
        posY += 0.1f;
        transform.position = new Vector2(startX + pivoX, posY);
    }
}
