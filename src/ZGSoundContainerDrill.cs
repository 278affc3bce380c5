/*
 * Holds one drill AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerDrill : MonoBehaviour {
	public AudioClip m_DrillSound;

	public ZGSoundContainerDrill() {}
}
