/*
 * A Unity component holding four public audio clip fields; apart from an empty constructor it has
 * no methods.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBucketOfGore : MonoBehaviour {
	public AudioClip m_BucketSearchSound;
	public AudioClip m_BucketFallSound;
	public AudioClip m_GrabForkSound;
	public AudioClip m_AdvancedVoiceBucket;

	public ZGSoundContainerBucketOfGore() {}
}
