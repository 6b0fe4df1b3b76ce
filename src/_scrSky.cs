/*
 * Advances a shared clock by 0.025 per physics step and slides the sky 5.2 units per hour along
 * the container's axis.
 */
using UnityEngine;

public class _scrSky : MonoBehaviour
{
    public static float hour;
    public static float day;

    [SerializeField]
    private Transform container;

    void FixedUpdate()
    {
        hour += 0.025f;
        transform.position = container.TransformDirection(new Vector2(0,18 - hour * 5.2f));
        if (hour > 54)
        {
            // For example, 54.025 becomes -1.975.
            hour -= 56;
            day++;
        }
    }
}
