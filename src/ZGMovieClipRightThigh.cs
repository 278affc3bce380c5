/*
 * Uses the blown state once right-leg health is zero or the leg is ripped off.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipRightThigh : ZGMovieClipZombieType
{	
	public override bool IsBlown()
	{
		return ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth == 0
				|| ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff;
	}
}
