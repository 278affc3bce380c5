/*
 * References to living-rat audio: two voice clips, plus arrays of calm and angry rat clips.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerRatAlive : MonoBehaviour {
	public AudioClip m_AdvancedVoiceLivingRat1;
	public AudioClip m_AdvancedVoiceLivingRat2;
	public AudioClip[] m_AllRatCalmSounds;
	public AudioClip[] m_AllRatAngrySounds;

	public ZGSoundContainerRatAlive() {}
}
