/*
 * A Unity component whose only content is one public audio clip field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBunnyDead : MonoBehaviour {
	public AudioClip m_AdvancedVoiceBunnyDead;

	public ZGSoundContainerBunnyDead() {}
}
