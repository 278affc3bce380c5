/*
 * Hides the left hand at zero left-arm health; otherwise it runs the base sprite-state update.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipLeftHand : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth > 0;
		
		if (gameObject.active)
		{
			base.ApplyZombiePart();
		}
	}
}
