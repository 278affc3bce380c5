/*
 * Hides the right foot at zero right-leg health; otherwise it runs the base sprite-state update.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipRightFoot : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth > 0;
		
		if (gameObject.active)
		{
			base.ApplyZombiePart();
		}
	}
}
