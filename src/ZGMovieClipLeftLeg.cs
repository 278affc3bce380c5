/*
 * Hides the left leg at zero left-leg health; otherwise it runs the base sprite-state update.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipLeftLeg : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth > 0;
		
		if (gameObject.active)
		{
			base.ApplyZombiePart();
		}
	}
}
