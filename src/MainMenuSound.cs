/*
 * Starts looping menu music on Awake after setting both the music and sound flags to true. The
 * static methods stop and restart that source, so Awake must run first.
 */
using System;
using UnityEngine;
[Serializable]
public class MainMenuSound : MonoBehaviour
{
    public AudioClip SoundClip;
    [NonSerialized]
    public static AudioSource SoundSource;
    public void Awake()
    {
        AppController.isMusic = true;
        AppController.isSound = true;
        // Each Awake adds a new source to this object and replaces the static reference with it.
        MainMenuSound.SoundSource = base.gameObject.AddComponent<AudioSource>();
        MainMenuSound.SoundSource.loop = true;
        MainMenuSound.SoundSource.clip = this.SoundClip;
        if (AppController.isMusic)
        {
            MainMenuSound.SoundSource.Play();
        }
    }
    public void Start()
    {
    }

    public void Update()
    {
    }

    public static void StopSound()
    {
        MainMenuSound.SoundSource.Stop();
    }

    public static void PlaySound()
    {
        MainMenuSound.SoundSource.Play();
    }
}
