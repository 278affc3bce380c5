/*
 * Holds one firecracker AudioClip as a serialized public field and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerFireCrackers : MonoBehaviour {
	public AudioClip m_FirecrackersSound;

	public ZGSoundContainerFireCrackers() {}
}
