/*
 * Plays one looping gameplay track, at volume 0.7, that survives scene loads. It is created only
 * when sound is enabled and no track has started yet. The static methods mute or restore it by
 * changing the volume, not by stopping playback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class GamePlaySound : MonoBehaviour
{
    [NonSerialized]
    public static bool AudioBegin;
    public AudioClip SoundClip;
    [NonSerialized]
    private static AudioSource SoundSource;
    public void Awake()
    {
        // AudioBegin keeps a reloaded scene from adding a second looping source.
        if (AppController.isSound && !GamePlaySound.AudioBegin)
        {
            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
            GamePlaySound.SoundSource = base.gameObject.AddComponent<AudioSource>();
            GamePlaySound.SoundSource.loop = true;
            GamePlaySound.SoundSource.clip = this.SoundClip;
            GamePlaySound.SoundSource.volume = 0.7f;
            GamePlaySound.SoundSource.Play();
            GamePlaySound.AudioBegin = true;
        }
    }

    public static void PlaySound()
    {
        GamePlaySound.SoundSource.volume = 0.7f;
    }

    /// <summary>
    /// Setting the volume to zero keeps the track playing silently, so PlaySound resumes it at its
    /// current position.
    /// </summary>
    public static void StopSound()
    {
        GamePlaySound.SoundSource.volume = 0f;
    }
}
