using UnityEngine;

public class _scrBiomeUmidade : MonoBehaviour
{
    /// <summary>
    /// This is the 3D trigger callback, so it runs only for 3D colliders, not the 2D ones used
    /// elsewhere.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "_tagBiome")
        {
            float UMIDADE = gameObject.GetComponent<_scrBiome>().Umidade;

            gameObject.transform.localScale = new Vector2(UMIDADE, 1);
        }
    }
}
