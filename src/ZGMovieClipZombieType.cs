/*
 * Selects sprite state 1 when IsBlown holds and state 0 otherwise, replaying the animation only
 * when that choice changes.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZGMovieClipZombieType : ZGMovieClipZombiePart
{
	private int m_iType;
	private int m_iFrameCount; 
	private int m_iDesired;
	
	public override void Awake()
	{
		base.Awake();
		
		// Without a "States" animation only one state exists, so IsBlown is never called.
		m_iFrameCount = m_Sprite.GetAnim("States") == null ? 1 : 2;
	}
	
	public override void ApplyZombiePart()
	{
		m_iDesired = 0;
		
		if (m_iFrameCount == 2 && IsBlown())
		{
			m_iDesired = 1;
		}
		
		// m_iType starts at 0, so a part that is not blown never calls PlayAnim.
		if (m_iDesired != m_iType)
		{
			m_iType = m_iDesired;
			m_Sprite.PlayAnim(0, m_iDesired);
			m_Sprite.PauseAnim();
		}
	}
	
	public virtual bool IsBlown()
	{
		return false;
	}
}
