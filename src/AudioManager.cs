/*
 * Keeps four AudioSources that Awake creates on its own object and plays clips from clips on them
 * by name: background music always loops, the telephone never does, and effects loop as the caller
 * asks. The cutscene source is only stopped here. The effects volume starts from the saved SoundFX
 * value, or 0.5 when none is saved.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's clips by name on its sources: effects, background music, the telephone and
/// the cutscenes. The sound-effects volume is saved as "SoundFX" and raised as onSoundFXChanged.
/// </summary>
public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this, so with several managers the last one to wake is the one reached.
    /// </summary>
    public static AudioManager instance;

    public List<AudioClip> clips = new List<AudioClip>();
    public AudioSource effectSource;
    public AudioSource backgroundSource;
    public AudioSource telephoneSource;
    public AudioSource cinematikSource;

    public delegate void OnSoundFXChanged(float soundFX);
    public event OnSoundFXChanged onSoundFXChanged;

    private void Awake()
    {
        instance = this;
        effectSource = gameObject.AddComponent<AudioSource>();
        backgroundSource = gameObject.AddComponent<AudioSource>();
        telephoneSource = gameObject.AddComponent<AudioSource>();
        cinematikSource = gameObject.AddComponent<AudioSource>();
        // Only effectSource gets the saved volume; the other three sources keep their default.
        effectSource.volume = PlayerPrefs.GetFloat("SoundFX", 0.5f);
    }

    /// <summary>
    /// A name with no clip is logged and nothing plays.
    /// </summary>
    private void Play(AudioSource source, string clipName, bool loop)
    {
        // Find returns the first clip whose name matches exactly, so with duplicate names the
        // earlier clip wins.
        AudioClip clip = clips.Find(c => c.name == clipName);
        if (clip == null)
        {
            Debug.LogError("No audio clip named " + clipName);
            return;
        }
        // The clip and loop flag are set before Play, so a source already playing switches to the
        // new clip.
        source.clip = clip;
        source.loop = loop;
        source.Play();
    }

    public void PlayEffect(string clipName, bool loop)
    {
        Play(effectSource, clipName, loop);
    }

    public void StopEffect()
    {
        effectSource.Stop();
    }

    public void ChangeBackgroundSound(string clipName)
    {
        Play(backgroundSource, clipName, true);
    }

    public void StopBackgroundMusic()
    {
        backgroundSource.Stop();
    }

    public void PlayTelephoneEffect(string clipName)
    {
        Play(telephoneSource, clipName, false);
    }

    public void StopCinematik()
    {
        cinematikSource.Stop();
    }

    public void SetSoundFX(float soundFX)
    {
        PlayerPrefs.SetFloat("SoundFX", soundFX);
        effectSource.volume = soundFX;
        // Raising an event that has no subscribers would throw, hence the null check.
        if (onSoundFXChanged != null)
        {
            onSoundFXChanged(soundFX);
        }
    }
}
