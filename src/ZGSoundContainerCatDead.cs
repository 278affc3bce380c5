/*
 * A Unity component whose only content is one public audio clip field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerCatDead : MonoBehaviour {
	public AudioClip m_AdvancedVoiceKittenDead;

	public ZGSoundContainerCatDead() {}
}
