/*
 * Plays the trophy sound through the AudioSource set on this component.
 */
using UnityEngine;

public class AudioManagerController : MonoBehaviour
{
    public AudioSource trophySound;

    public void playTrophySound()
    {
        trophySound.Play();
    }
}
