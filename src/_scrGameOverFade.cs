/*
 * Darkens the screen with a black sprite whose alpha is three quarters of _scrGameOver.gameOverA,
 * so the fully faded value of 255 gives 191.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _scrGameOverFade : MonoBehaviour
{
    SpriteRenderer SPR;
    byte alpha;

    void Start()
    {
        SPR = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        alpha = (byte)(_scrGameOver.gameOverA * 0.75f % 256);
        SPR.color = new Color32(0, 0, 0, alpha);
    }
}
