/*
 * Fades in the game-over prompt and records the player's choice. Once _scrGameOver.gameOver
 * reaches 120, alpha rises by 5 per step, and Space or E sets the static PressButtom to 1 or 2 for
 * _scrTransition to act on.
 */
using UnityEngine;

public class _scrGameOverButtons : MonoBehaviour
{
    SpriteRenderer SPR;
    public static int PressButtom;
    byte alpha;
    float alphaa;

    void Start()
    {
        SPR = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        if (_scrGameOver.gameOver >= 120 && alphaa < 255)
        {
            // From 0, it takes 51 steps to reach 255.
            alphaa += 5;
        }
        alpha = (byte)(alphaa % 256);

        SPR.color = new Color32(255, 255, 255, alpha);
    }

    void Update()
    {
        // Checking for zero makes the first choice stick until pressSpace resets it.
        if (_scrGameOver.gameOver >= 120 && PressButtom == 0)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                PressButtom = 1;
            }
            if (Input.GetKeyDown(KeyCode.E))
            {
                PressButtom = 2;
            }
        }
    }
}
