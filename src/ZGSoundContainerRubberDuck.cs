/*
 * Holds two rubber duck AudioClips, one for on and one for off.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerRubberDuck : MonoBehaviour {
	public AudioClip m_DuckOnSound;
	public AudioClip m_DuckOffSound;

	public ZGSoundContainerRubberDuck() {}
}
