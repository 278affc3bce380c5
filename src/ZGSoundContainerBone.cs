/*
 * A Unity component with two public audio clip fields and no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBone : MonoBehaviour {
	public AudioClip m_BoneFallSound;
	public AudioClip m_AdvancedVoiceBone;

	public ZGSoundContainerBone() {}
}
