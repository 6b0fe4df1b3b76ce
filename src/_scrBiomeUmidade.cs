/*
 * Stretches its object along x to the humidity of any "_tagBiome" collider it overlaps, so a biome
 * at 75 gives an x scale of 75.
 */
using UnityEngine;

public class _scrBiomeUmidade : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "_tagBiome")
        {
            transform.localScale = new Vector2(other.gameObject.GetComponent<_scrBiome>().Umidade, 1);
        }
    }
}
