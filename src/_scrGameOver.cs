/*
 * Fades in the game-over sprite. Pressing G while gameOver is zero or below starts it. Each
 * physics step then increments gameOver, which other scripts use as elapsed steps, and raises
 * gameOverA, which becomes the alpha.
 */
using UnityEngine;

public class _scrGameOver : MonoBehaviour
{
    SpriteRenderer SPR;
    public static float gameOver;
    public static float gameOverA;
    byte alpha;

    void Start()
    {
        SPR = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        if (gameOver > 0)
        {
            gameOver++;
            // From 0 in steps of 5 it reaches 250 after 50 steps, and the next step snaps it to
            // 255.
            if (gameOverA < 250)
            {
                gameOverA += 5;
            }
            else
            {
                gameOverA = 255;
            }
        }
        alpha = (byte)(gameOverA % 256);

        SPR.color = new Color32(255, 255, 255, alpha);
    }

    void Update()
    {
        if (gameOver <= 0 && Input.GetKeyDown(KeyCode.G))
        {
            gameOver = 1;
        }
    }
}
