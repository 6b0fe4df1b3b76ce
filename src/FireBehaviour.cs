/*
 * Counts down how long a fire burns and stops its ParticleSystem when it runs out. fireLife only
 * drains while a 2D trigger is overlapping, and ComeBack refills it to 200 and replays the
 * particles.
 */
using UnityEngine;

public class FireBehaviour : MonoBehaviour
{
    private float fireLife = 10f;
    bool waterContact;
    Transform playerPos;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Restart()
    {
        fireLife = 60f;
    }

    // Update is called once per frame
    void Update()
    {
        if (waterContact)
        {
            // At three units per second, the starting value of 10 lasts about 3.3 seconds of
            // contact.
            fireLife -= Time.deltaTime * 3f;
        }

        if (fireLife <= 0f)
        {
            fireLife = 0f;
            GetComponent<ParticleSystem>().Stop();

        }

        Debug.Log(fireLife);
    }

    void ComeBack()
    {
        fireLife = 200f;
        GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Any trigger collider counts as water, because no tag or layer is checked.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        waterContact = true;
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        waterContact = false;
    }
}
