/*
 * Plays sound clips as one-shots on the AudioSource of its own GameObject, which is looked up on
 * every call. The pain, pleasure and tick methods all play sfx_tick, and PlaySFX plays any clip
 * the caller passes in.
 */
using UnityEngine;

public class BoomBox : MonoBehaviour
{

    public AudioClip sfx_tick;
    public AudioClip creak;
    public AudioClip death;

    public void Play_Rand_Pain()
    {
        GetComponent<AudioSource>().PlayOneShot(sfx_tick);
    }

    public void PlaySFX(AudioClip sfx_clip)
    {
        GetComponent<AudioSource>().PlayOneShot(sfx_clip);
    }


    public void Play_tick()
    {
        GetComponent<AudioSource>().PlayOneShot(sfx_tick);
    }

    public void Play_Rand_PLEASURE()
    {
        GetComponent<AudioSource>().PlayOneShot(sfx_tick);
    }

    public void Play_creaking()
    {
        GetComponent<AudioSource>().PlayOneShot(creak);
    }

    public void Play_death()
    {
        GetComponent<AudioSource>().PlayOneShot(death);
    }

}
