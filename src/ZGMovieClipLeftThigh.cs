/*
 * Uses the blown state once left-leg health is zero or the leg is ripped off.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipLeftThigh : ZGMovieClipZombieType
{
	public override bool IsBlown()
	{
		return ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth == 0
				|| ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff;
	}
}
