/*
 * A Unity component holding an AudioSource reference, one clip, two clip arrays and a further clip
 * as public fields, with no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerCatAlive : MonoBehaviour {
	public AudioSource m_CatPurSound;
	public AudioClip m_CatPainSound;
	public AudioClip[] m_AllCatCalmSounds;
	public AudioClip[] m_AllCatAngrySounds;
	public AudioClip m_AdvancedVoiceKittenAlive;

	public ZGSoundContainerCatAlive() {}
}
