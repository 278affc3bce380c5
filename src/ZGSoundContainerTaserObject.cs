/*
 * Holds one voice AudioClip for the taser object, exposed to the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerTaserObject : MonoBehaviour {
	public AudioClip m_AdvancedVoiceTaser;

	public ZGSoundContainerTaserObject() {}
}
