/*
 * Spins the planet from horizontal input and keeps a shared humidity value. Each frame, the
 * horizontal axis builds up rotationSpeed, which is written to planetRb as angular velocity.
 * Holding Jump drains the static Umidade by one per physics step. Umidade starts at 50 and is also
 * read and raised by the biome and cloud scripts.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    [SerializeField] Rigidbody2D planetRb;
    [SerializeField] Rigidbody2D rb;

    bool canAcelerate = true;

    [SerializeField] float acceleration;
    [SerializeField] float accelerationRotation;
    float rotationSpeed = 0f;
    [SerializeField] float deceleration;
    [SerializeField] float decelerationRotation;
    [SerializeField] float maxSpeed;
    [SerializeField] float maxRotationSpeed;

    Vector2 inputMove = new Vector2();
    Vector2 planetMove = new Vector2();

    Transform currentPlayerBoundary;
    [SerializeField] Transform leftPlayerBoundary;
    [SerializeField] Transform rightPlayerBoundary;

    float lastRotation;

    public static float Umidade;

    void Start()
    {
        Umidade = 50;
    }

    void Update()
    {      
        inputMove.x = Input.GetAxis("Horizontal");

        inputMove.y = Input.GetAxis("Vertical");

        // With no input the speed drops to zero at once. Otherwise it grows by
        // accelerationRotation per frame until its magnitude reaches maxRotationSpeed, so it can
        // pass the cap by up to one step.
        if (inputMove.x == 0f)
        {
            rotationSpeed = 0f;
        }
        else if (Mathf.Abs(rotationSpeed) < maxRotationSpeed)
        {
            rotationSpeed += -inputMove.x * accelerationRotation;
        }

        if (Mathf.Abs(inputMove.x) > 0f)
        {
            planetRb.angularVelocity = rotationSpeed * accelerationRotation;
        }
        else
        {
            // This branch runs only when input is zero, and rotationSpeed was just reset then, so
            // the planet's spin becomes zero.
            planetRb.angularVelocity = rotationSpeed * -Mathf.Sign(rb.angularVelocity);
        }

        lastRotation = rotationSpeed;
    }

    void FixedUpdate()
    {
        if(Input.GetButton("Jump"))
        {
            // From the starting 50, holding Jump for 50 physics steps empties it, and it stays at
            // zero.
            if (Umidade > 0)
                Umidade--;
            else
                Umidade = 0;
        }
    }

    void PlanetRotation()
    {
        
    }
}
