/*
 * A Unity component whose only contents are two public audio clip fields.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerApple : MonoBehaviour {
	public AudioClip m_AppleEatSound;
	public AudioClip m_AdvancedVoiceApple;

	public ZGSoundContainerApple() {}
}
