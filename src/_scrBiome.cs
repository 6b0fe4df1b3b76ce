/*
 * Picks a biome sprite from the Biome index each frame and gives the biome a random humidity on
 * start. While a "_tagCloud" collider stays in its trigger, it sets the music track through
 * _scrMusic.BiomaMusic and raises the player's shared Umidade at a rate set by the biome. The
 * Umidade property exposes the biome's own value to _scrBiomeUmidade.
 */
using UnityEngine;

public class _scrBiome : MonoBehaviour
{
    public float StartAngle;
    float Angle;
    float umidade;
    SpriteRenderer SPR;

	public int Biome;
    public Sprite Biome1;
    public Sprite Biome2;
    public Sprite Biome3;
    public Sprite Biome4;
    public Sprite Biome5;
    public Sprite Biome6;
    public Sprite Biome7;
    public Sprite Biome8;
    public Sprite Biome9;

    public float Umidade
    {
        get { return umidade; }
        set { umidade = value; }
    }

    void Start()
    {
        SPR = GetComponent<SpriteRenderer>();
        Angle = StartAngle;
        // The int overload of Random.Range excludes the upper bound, so this gives a whole number
        // from 10 to 99.
        umidade = Random.Range(10, 100);
    }

    void Update()
    {
        // Biome values outside 1 to 9 leave whatever sprite is already set.
        if (Biome==1)
        {
            SPR.sprite = Biome1;
        }
        else if (Biome == 2)
        {
            SPR.sprite = Biome2;
        }
        else if (Biome == 3)
        {
            SPR.sprite = Biome3;
        }
        else if (Biome == 4)
        {
            SPR.sprite = Biome4;
        }
        else if (Biome == 5)
        {
            SPR.sprite = Biome5;
        }
        else if (Biome == 6)
        {
            SPR.sprite = Biome6;
        }
        else if (Biome == 7)
        {
            SPR.sprite = Biome7;
        }
        else if (Biome == 8)
        {
            SPR.sprite = Biome8;
        }
        else if (Biome == 9)
        {
            SPR.sprite = Biome9;
        }
    }

    /// <summary>
    /// Runs on every physics step while the overlap lasts, so the increments below add up per step.
    /// Biomes other than 1 to 4 do nothing here.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "_tagCloud")
        {
            if (Biome == 1)
            {
                _scrMusic.BiomaMusic = 2;
                // Biomes 1 and 4 only top humidity up to 60: at 59 a step gives 60, and after that
                // steps add nothing.
                if (PlayerMovement.Umidade < 60)
                    PlayerMovement.Umidade++;
            }
            else if (Biome == 2)
            {
                _scrMusic.BiomaMusic = 2;
                // From 58 one step gives 60. From there it climbs 0.5 per step, and the else
                // branch holds it at 100.
                if (PlayerMovement.Umidade < 60)
                    PlayerMovement.Umidade += 2;
                else if (PlayerMovement.Umidade < 100)
                    PlayerMovement.Umidade += 0.5f;
                else
                    PlayerMovement.Umidade = 100;
            }
            else if (Biome == 3)
            {
                _scrMusic.BiomaMusic = 3;
            }
            else if (Biome == 4)
            {
                _scrMusic.BiomaMusic = 4;
                if (PlayerMovement.Umidade < 60)
                    PlayerMovement.Umidade++;
            }
        }
    }
}
