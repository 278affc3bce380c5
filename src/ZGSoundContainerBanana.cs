/*
 * A Unity component holding one public audio clip field, with no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBanana : MonoBehaviour {
	public AudioClip m_BananaPeelSound;

	public ZGSoundContainerBanana() {}
}
