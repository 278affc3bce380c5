/*
 * A Unity component holding two public audio clip arrays and one single clip, with no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBunnyAlive : MonoBehaviour {
	public AudioClip[] m_AllBunnyCalmSounds;
	public AudioClip[] m_AllBunnyAngrySounds;
	public AudioClip m_AdvancedVoiceBunnyAlive;

	public ZGSoundContainerBunnyAlive() {}
}
