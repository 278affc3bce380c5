/*
 * Caches a part's transform and renderer on Awake and starts its alpha at 1; none of these is
 * serialized.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTFlashAnimationPart : MonoBehaviour {
	
	[System.NonSerialized]
	public Transform m_Transform;
	[System.NonSerialized]
	public Renderer m_Renderer;
	[System.NonSerialized]
	public float m_fAlpha;
	
	public virtual void Awake () {
		m_Transform = transform;
		m_Renderer = renderer;
		m_fAlpha = 1.0f;
	}
}
