/*
 * Holds one egg AudioClip as a serialized public field and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerEggs : MonoBehaviour {
	public AudioClip m_EggSound;

	public ZGSoundContainerEggs() {}
}
