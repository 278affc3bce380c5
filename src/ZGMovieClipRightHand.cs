/*
 * Hides the right hand at zero right-arm health; otherwise it runs the base sprite-state update.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipRightHand : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth > 0;
		
		if (gameObject.active)
		{
			base.ApplyZombiePart();
		}
	}
}
