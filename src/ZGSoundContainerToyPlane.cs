/*
 * Holds a toy plane AudioClip and a voice AudioClip for it.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerToyPlane : MonoBehaviour {
	public AudioClip m_ToyPlaneSound;
	public AudioClip m_AdvancedVoiceToyPlane;

	public ZGSoundContainerToyPlane() {}
}
