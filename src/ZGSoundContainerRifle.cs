/*
 * Holds one rifle AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerRifle : MonoBehaviour {
	public AudioClip m_RifleSound;

	public ZGSoundContainerRifle() {}
}
