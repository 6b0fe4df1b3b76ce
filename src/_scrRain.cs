/*
 * Feeds a fixed value of 2 into the Animator's "rain" float parameter every frame.
 */
using UnityEngine;

public class _scrRain : MonoBehaviour
{
    int rain;

    Animator rainAnimation;

    void Start()
    {
        rain = 2;
        rainAnimation = GetComponent<Animator>();
    }

    void Update()
    {
        rainAnimation.SetFloat("rain", rain);
    }
}
