/*
 * Holds radio and tuning AudioSource components, plus a punch AudioClip.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerRadio : MonoBehaviour {
	public AudioSource m_RadioSound;
	public AudioSource m_RadioTuningSound;
	public AudioClip m_RadioPunchSound;

	public ZGSoundContainerRadio() {}
}
