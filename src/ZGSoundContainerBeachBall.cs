/*
 * A Unity component holding one public audio clip field and no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ZGSoundContainerBeachBall : MonoBehaviour {
	public AudioClip m_BeachBallSound;

	public ZGSoundContainerBeachBall() {}
}
