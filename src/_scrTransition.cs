/*
 * Fades the screen to black once a game-over choice is made, then loads the title scene. Alpha
 * rises by 5 per physics step while PressButtom is above zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _scrTransition : MonoBehaviour
{
    SpriteRenderer SPR;
    byte alpha;
    float alphaa;

    void Start()
    {
        SPR = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        if (alphaa < 255 && _scrGameOverButtons.PressButtom > 0)
        {
            alphaa += 5;
        }
        alpha = (byte)(alphaa % 256);

        SPR.color = new Color32(0, 0, 0, alpha);

        // The exact match works because the steps of 5 reach exactly 255 after 51 steps. Both
        // choices load "Tittle".
        if (alphaa == 255)
        {
            if (_scrGameOverButtons.PressButtom == 1)
            {
                SceneManager.LoadScene("Tittle");
            }
            else if (_scrGameOverButtons.PressButtom == 2)
            {
                SceneManager.LoadScene("Tittle");
            }
        }
    }
}
