/*
 * Uses the blown state once right-arm health is zero or the arm is ripped off.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipRightArm : ZGMovieClipZombieType
{	
	public override bool IsBlown()
	{
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0
				|| ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_bRippedOff;
	}
}
