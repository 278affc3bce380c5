/*
 * A Unity component holding two AudioSource references and two audio clips as public fields, with
 * no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerChainsaw : MonoBehaviour {
	public AudioSource m_ChainsawIdleSound;
	public AudioSource m_ChainsawCutSound;
	public AudioClip m_ChainsawStartSound;
	public AudioClip m_ChainsawEndCutSound;

	public ZGSoundContainerChainsaw() {}
}
