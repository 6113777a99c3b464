/*
 * Plays a given clip once through the attached AudioSource at full volume.
 */
using UnityEngine;


[System.Serializable]
public class JumpSound : MonoBehaviour {

public virtual void PlaySound(AudioClip  clip ) {
audio.volume = 1;
audio.PlayOneShot(clip );
}

public virtual void Main() {
}
}
