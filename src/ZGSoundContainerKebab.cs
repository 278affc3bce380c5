/*
 * Holds a stick-break AudioClip and a voice AudioClip for the kebab.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerKebab : MonoBehaviour {
	public AudioClip m_StickBreakSound;
	public AudioClip m_AdvancedVoiceKebab;

	public ZGSoundContainerKebab() {}
}
