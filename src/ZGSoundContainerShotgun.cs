/*
 * Holds one shotgun AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerShotgun : MonoBehaviour {
	public AudioClip m_ShotgunSound;

	public ZGSoundContainerShotgun() {}
}
