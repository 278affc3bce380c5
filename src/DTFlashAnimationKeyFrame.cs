/*
 * Holds one track keyframe that DTFlashAnimation.LoadData fills; the bool conversion makes if
 * (keyframe) a null test.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTFlashAnimationKeyFrame {
	
	public float m_fTime;
	public string m_szObjectName;
	public float m_fPosX;
	public float m_fPosY;
	public float m_fRot;
	public float m_fScaleX;
	public float m_fScaleY;
	public float m_fAlpha;
	public UnityScript.Lang.Array m_Events;
	
	public static implicit operator bool (DTFlashAnimationKeyFrame keyframe) {
		return keyframe != null;
	}
}
