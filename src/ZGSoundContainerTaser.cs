/*
 * Holds one AudioClip for firing the taser, as a serialized field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerTaser : MonoBehaviour {
	public AudioClip m_TaserFireSound;

	public ZGSoundContainerTaser() {}
}
