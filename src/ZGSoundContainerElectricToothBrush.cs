/*
 * Holds an AudioSource component reference, not a clip, for the toothbrush sound.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerElectricToothBrush : MonoBehaviour {
	public AudioSource m_ToothBrushSound;

	public ZGSoundContainerElectricToothBrush() {}
}
