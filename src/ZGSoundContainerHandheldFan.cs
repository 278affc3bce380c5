/*
 * Holds normal and fast fan AudioSource components, plus a fan-break AudioClip.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerHandheldFan : MonoBehaviour {
	public AudioSource m_FanSound;
	public AudioSource m_FanFastSound;
	public AudioClip m_FanBreakSound;

	public ZGSoundContainerHandheldFan() {}
}
