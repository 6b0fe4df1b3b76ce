/*
 * Each frame, sets its width to the player's humidity over 100, so 50 gives half width.
 */
using UnityEngine;

public class _scrCloudUmidade : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        transform.localScale = new Vector2(PlayerMovement.Umidade/100, 1);
    }
}
