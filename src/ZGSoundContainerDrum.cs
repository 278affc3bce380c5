/*
 * Holds two drum AudioClips as serialized public fields, one quiet and one loud.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerDrum : MonoBehaviour {
	public AudioClip m_DrumQuietSound;
	public AudioClip m_DrumLoudSound;

	public ZGSoundContainerDrum() {}
}
