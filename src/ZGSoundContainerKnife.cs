/*
 * Holds one knife AudioClip as a serialized public field and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerKnife : MonoBehaviour {
	public AudioClip m_KnifeSound;

	public ZGSoundContainerKnife() {}
}
