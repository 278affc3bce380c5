/*
 * A Unity component holding one public audio clip field and no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerChunkOfMeat : MonoBehaviour {
	public AudioClip m_AdvancedVoiceMeatChunk;

	public ZGSoundContainerChunkOfMeat() {}
}
