/*
 * Holds one voice AudioClip for the dead dog, exposed to the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerDogDead : MonoBehaviour {
	public AudioClip m_AdvancedVoiceDogDead;

	public ZGSoundContainerDogDead() {}
}
