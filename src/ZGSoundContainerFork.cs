/*
 * Holds one AudioClip for the fork falling, as a serialized field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerFork : MonoBehaviour {
	public AudioClip m_ForkFallSound;

	public ZGSoundContainerFork() {}
}
