/*
 * Plays a given clip once through the attached AudioSource, at normal pitch and half volume.
 */
using UnityEngine;

[System.Serializable]
public class ASoundplay : MonoBehaviour {

public virtual void PlaySound(AudioClip  clip ) {
audio.pitch = 1;
audio.volume = 0.5f;
audio.PlayOneShot(clip );
}

public virtual void Main() {
}
}
