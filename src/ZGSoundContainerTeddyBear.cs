/*
 * Holds one AudioClip for ripping the teddy bear, as a serialized field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerTeddyBear : MonoBehaviour {
	public AudioClip m_TeddyBearRipSound;

	public ZGSoundContainerTeddyBear() {}
}
