using UnityEngine;

public class _scrBiomeUmidade : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "_tagBiome")
        {
            float UMIDADE = other.gameObject.GetComponent<_scrBiome>().Umidade;

            gameObject.transform.localScale = new Vector2(UMIDADE, 1);
        }
    }
}
