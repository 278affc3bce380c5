/*
 * Uses the blown state once head health is zero or the head is ripped off.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipTorso : ZGMovieClipZombieType
{
	public override bool IsBlown()
	{
		return ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iHealth == 0
				|| ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bRippedOff;
	}
}
