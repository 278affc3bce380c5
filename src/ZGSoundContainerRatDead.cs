/*
 * Holds one voice AudioClip for the dead rat, exposed to the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerRatDead : MonoBehaviour {
	public AudioClip m_AdvancedVoiceDeadRat;

	public ZGSoundContainerRatDead() {}
}
