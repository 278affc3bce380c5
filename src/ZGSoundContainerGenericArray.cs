/*
 * Holds an AudioClip array of any length; nothing here chooses among its entries.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerGenericArray : MonoBehaviour {
	public AudioClip[] m_Sounds;

	public ZGSoundContainerGenericArray() {}
}
