/*
 * Holds one machine gun AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerMachineGun : MonoBehaviour {
	public AudioClip m_MachineGunSound;

	public ZGSoundContainerMachineGun() {}
}
