/*
 * Steps through three how-to-play pages. Each Space press advances from 1 to 3, and a press on the
 * third page loads the "Tittle" scene. The sprite is picked after input is handled, so a new page
 * shows in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _scrHowToPlay : MonoBehaviour
{
    public Sprite how1;
    public Sprite how2;
    public Sprite how3;

    SpriteRenderer SPR;
    int screen;

    void Start()
    {
        SPR = GetComponent<SpriteRenderer>();
        screen = 1;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            if(screen<3)
            screen++;
            else
                SceneManager.LoadScene("Tittle");
        }
        if (screen == 1)
            SPR.sprite = how1;
        else if (screen == 2)
            SPR.sprite = how2;
        else if (screen == 3)
            SPR.sprite = how3;
    }
}
