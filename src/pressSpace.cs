/*
 * Every frame, resets the shared game-over, sky and button state, so a new run starts at hour 0
 * and day 0. Space loads "Planet" and H loads "HowToPlay".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pressSpace : MonoBehaviour
{
    void Update()
    {
        _scrGameOver.gameOver = 0;
        _scrGameOver.gameOverA = 0;
        _scrSky.day = 0;
        _scrSky.hour = 0;
        _scrGameOverButtons.PressButtom = 0;
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("Planet");
        }

        if (Input.GetKeyDown(KeyCode.H))
        {
            SceneManager.LoadScene("HowToPlay");
        }
    }
}
