/*
 * A Unity component that holds two public audio clips and runs no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBook : MonoBehaviour {
	public AudioClip m_PaperShredSound;
	public AudioClip m_BookOpenSound;

	public ZGSoundContainerBook() {}
}
