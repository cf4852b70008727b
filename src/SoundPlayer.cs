/*
 * Plays named clips through an AudioSource it adds on wake; Instance points to the newest player.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour
{
    public static SoundPlayer Instance;
    public AudioClip[] clips;
    private AudioSource source;

    void Awake()
    {
        Instance = this;
        source = gameObject.AddComponent<AudioSource>();
    }

    public void Play(string name, float volume)
    {
        // Each clip with a matching name plays, and when none matches nothing plays.
        foreach (var clip in clips)
            if (clip.name == name)
                source.PlayOneShot(clip, volume);
    }
}
