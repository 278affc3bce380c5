/*
 * A Unity component with one public audio clip field and no logic.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerCrossbow : MonoBehaviour {
	public AudioClip m_CrossbowSound;

	public ZGSoundContainerCrossbow() {}
}
