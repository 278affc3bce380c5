/*
 * Holds three tambourine AudioClips: a hit, a shake and a downward shake.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerTambourine : MonoBehaviour {
	public AudioClip m_TambourineHitSound;
	public AudioClip m_TambourineShakeSound;
	public AudioClip m_TambourineShakeDownSound;

	public ZGSoundContainerTambourine() {}
}
