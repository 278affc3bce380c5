/*
 * References to living-dog audio, exposed to the Inspector: one pant AudioSource, a growl clip,
 * bark and pain clip arrays, and a voice clip.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerDogAlive : MonoBehaviour {
	public AudioSource m_DogPantSound;
	public AudioClip m_DogGrowlSound;
	public AudioClip[] m_AllDogBarkSounds;
	public AudioClip[] m_AllDogPainSounds;
	public AudioClip m_AdvancedVoiceDogAlive;

	public ZGSoundContainerDogAlive() {}
}
