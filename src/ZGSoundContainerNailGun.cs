/*
 * Holds one nail gun AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerNailGun : MonoBehaviour {
	public AudioClip m_NailGunSound;

	public ZGSoundContainerNailGun() {}
}
