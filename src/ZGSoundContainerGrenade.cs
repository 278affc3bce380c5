/*
 * Holds two grenade AudioClips, one for bouncing and one for exploding.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerGrenade : MonoBehaviour {
	public AudioClip m_GrenadeBounceSound;
	public AudioClip m_GrenadeExplodeSound;

	public ZGSoundContainerGrenade() {}
}
