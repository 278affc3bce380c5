/*
 * Holds one squirt gun AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerSquirtGun : MonoBehaviour {
	public AudioClip m_SquirtGunSound;

	public ZGSoundContainerSquirtGun() {}
}
