/*
 * A Unity component holding one public audio clip field and no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerCarrot : MonoBehaviour {
	public AudioClip m_CarrotSound;

	public ZGSoundContainerCarrot() {}
}
