/*
 * A Unity component whose only content is one public audio clip field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerChocolateBar : MonoBehaviour {
	public AudioClip m_AdvancedVoiceChocolateBar;

	public ZGSoundContainerChocolateBar() {}
}
