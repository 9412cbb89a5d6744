using UnityEngine;

/// <summary>
/// Plays the game's sound effects: Sound_N plays clip N through the one AudioSource.
/// </summary>
public class ManagerSound : MonoBehaviour {
    public static ManagerSound manager;
    public AudioSource audioSource;
    public AudioClip[] clips;

    void Awake () {
        manager = this;
    }
    void Play (int index) {
        audioSource.PlayOneShot(clips[index]);
    }
    public void Sound_0 () { Play(0); }
    public void Sound_1 () { Play(1); }
    public void Sound_2 () { Play(2); }
    public void Sound_3 () { Play(3); }
    public void Sound_4 () { Play(4); }
    public void Sound_5 () { Play(5); }
    public void Sound_6 () { Play(6); }
}
