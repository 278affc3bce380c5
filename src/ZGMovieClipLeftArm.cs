/*
 * Uses the blown state once left-arm health is zero or the arm is ripped off.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipLeftArm : ZGMovieClipZombieType
{
	public override bool IsBlown()
	{
		return ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0
				|| ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_bRippedOff;
	}
}
