/*
 * Holds one voice AudioClip, m_AdvancedVoiceSalute, for the loaded pistol.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerPistolLoaded : MonoBehaviour {
	public AudioClip m_AdvancedVoiceSalute;

	public ZGSoundContainerPistolLoaded() {}
}
