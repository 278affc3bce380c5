/*
 * References to guitar audio: clips for bad, good and short perfect play, falling, ringing,
 * breaking, chewing and a voice line. The long perfect sound is an AudioSource rather than a clip.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerGuitar : MonoBehaviour {
	public AudioClip m_GuitarBadSound;
	public AudioClip m_GuitarGoodSound;
	public AudioClip m_GuitarPerfectShortSound;
	public AudioSource m_GuitarPerfectLongSound;
	public AudioClip m_GuitarFallSound;
	public AudioClip m_GuitarFallRingSound;
	public AudioClip m_GuitarBreakSound;
	public AudioClip m_GuitarChewSound;
	public AudioClip m_AdvancedVoiceGuitar;

	public ZGSoundContainerGuitar() {}
}
