/*
 * A Unity component holding two AudioSource references and two audio clips as public fields; it
 * has no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerCellPhone : MonoBehaviour {
	public AudioSource m_CellphoneInsideSound;
	public AudioSource m_CellphoneOutsideSound;
	public AudioClip m_AdvancedVoiceCellPhone1;
	public AudioClip m_AdvancedVoiceCellPhone2;

	public ZGSoundContainerCellPhone() {}
}
