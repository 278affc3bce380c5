/*
 * Shows the jaw while the head has health, and switches it to its blown state when jaw health
 * equals zero.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipJaw : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iHealth > 0;
		
		if (gameObject.active)
		{
			base.ApplyZombiePart();
		}
	}
	
	public override bool IsBlown()
	{
		return ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0;
	}
}
