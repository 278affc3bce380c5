/*
 * Holds one water balloon AudioClip as a serialized public field.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerWaterBalloon : MonoBehaviour {
	public AudioClip m_WaterBalloonSound;

	public ZGSoundContainerWaterBalloon() {}
}
