/*
 * Keeps one audio object alive across scene loads and lets other scripts play clips through the
 * static audioManager reference, with one source for music and one for effects. Each play call
 * replaces that source's clip, sets its looping and restarts it, so a new call cuts off whatever
 * the same source was playing.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; any later instance destroys its own game object in Awake.
    /// </summary>
    public static AudioManager audioManager = null;
    public AudioSource effectSource;
    public AudioSource musicSource;
    public bool clipFound;

    void Awake()
    {
        if (audioManager == null)
        {
            audioManager = this;
        }
        else if (audioManager != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {

    }

    public void PlayMusic(AudioClip clip)
    {
        musicSource.clip = clip;
        musicSource.loop = false;
        musicSource.Play();
    }
    public void PlayMusicLoop(AudioClip clip)
    {
        musicSource.clip = clip;
        musicSource.loop = true;
        musicSource.Play();
    }

    public void PlaySingle(AudioClip clip, bool loop)
    {
        // With loop true, the clip starts only when the effect source is idle, so a caller
        // invoking this every frame does not restart it; in both branches the source's loop flag
        // is set false.
        if (loop)
        {
            if (!this.effectSource.isPlaying)
            {
                effectSource.clip = clip;
                effectSource.loop = false;
                effectSource.Play();
            }
        }
        else
        {
            this.effectSource.clip = clip;
            this.effectSource.loop = false;
            this.effectSource.Play();
        }
    }
    
    public void PlaySingleLoop(AudioClip clip)
    {
        this.effectSource.clip = clip;
        this.effectSource.loop = true;
        this.effectSource.Play();
    }

    public void StopSingle(AudioClip clip)
    {
        effectSource.clip = clip;
        effectSource.loop = true;
        effectSource.Stop();
    }
}
