/*
 * Fades one track in or out, depending on whether its Bioma matches the static BiomaMusic set by
 * _scrBiome.
 */
using UnityEngine;

public class _scrMusic : MonoBehaviour
{
    public static int BiomaMusic;

    [SerializeField]
    AudioSource musica;
    [SerializeField]
    int Bioma;
    float volume;

    private void Start()
    {
        musica = GetComponent<AudioSource>();
        musica.Play();
    }

    private void Update()
    {
        // Volume is applied before it changes, so the source lags one frame. It moves 0.01 per
        // frame, so going from 0 to 0.5 takes about 50 frames.
        musica.volume = volume;
        if (Bioma == BiomaMusic)
        {
            if (volume < 0.5f)
                volume += 0.01f;
            else
                volume = 0.5f;
        }
        else
        {
            if (volume > 0f)
                volume -= 0.01f;
            else
                volume = 0f;
        }
    }
}
