/*
 * Awake publishes the static instance; the engine and star sounds play only while the saved SOUND
 * string is ON, and an unset value plays nothing.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour
{
    public static SoundManger instance;
    public AudioSource engine, star;

    void Awake()
    {
        instance = this;
    }

    public void EngineSound()
    {
        Play(engine);
    }

    public void StarSound()
    {
        Play(star);
    }

    void Play(AudioSource sound)
    {
        if (PlayerPrefs.GetString("SOUND") == "ON")
            sound.Play();
    }
}
