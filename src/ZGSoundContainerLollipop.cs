/*
 * Holds one voice AudioClip for the lollipop, exposed to the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerLollipop : MonoBehaviour {
	public AudioClip m_AdvancedVoiceLollipop;

	public ZGSoundContainerLollipop() {}
}
