/*
 * Holds four AudioSource components, one each for metal, classical, punk and rap music.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerIPod : MonoBehaviour {
	public AudioSource m_IPodMetalSound;
	public AudioSource m_IPodClassicalSound;
	public AudioSource m_IPodPunkSound;
	public AudioSource m_IPodRapSound;

	public ZGSoundContainerIPod() {}
}
