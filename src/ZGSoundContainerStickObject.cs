/*
 * References to big-stick audio: clips for falling, breaking and hitting a chain, plus a voice
 * line.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerStickObject : MonoBehaviour {
	public AudioClip m_BigStickFallSound;
	public AudioClip m_BigStickBreakSound;
	public AudioClip m_BigStickChainHitSound;
	public AudioClip m_AdvancedVoiceStick;

	public ZGSoundContainerStickObject() {}
}
