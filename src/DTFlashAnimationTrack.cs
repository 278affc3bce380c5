/*
 * Holds a track's sorted keyframes and playback slots; the current index starts at -1, before
 * index 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTFlashAnimationTrack {
	
	public UnityScript.Lang.Array m_KeyFrames = new UnityScript.Lang.Array();
	public DTFlashAnimationKeyFrame m_CurrentFrame;
	public DTFlashAnimationKeyFrame m_NextFrame;
	public int m_iCurrentFrame = -1;
}
