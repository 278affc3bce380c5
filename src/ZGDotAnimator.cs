/*
 * Animates dots in a sprite text, adding one ". " about eight times per second and cycling from
 * none up to twelve.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ZGDotAnimator : MonoBehaviour
{
	public SpriteText m_SpriteText;
	float m_fDots;
	
	virtual public void  Update()
	{
		int iCount;
		m_fDots += UnityEngine.Time.deltaTime * 8;
		iCount = UnityEngine.Mathf.FloorToInt(m_fDots) % 13;
		m_SpriteText.Text = string.Empty;
		for (int i = 0; i < iCount; i++)
		{
			m_SpriteText.Text += ". ";
		}
		return;
	}
}
