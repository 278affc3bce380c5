/*
 * Holds one pie AudioClip as a serialized public field and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerPie : MonoBehaviour {
	public AudioClip m_PieSound;

	public ZGSoundContainerPie() {}
}
