/*
 * Shows the head only while head health is above zero, then runs the base sprite-state update.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipHead : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iHealth > 0;
		
		if (gameObject.active)
		{
			base.ApplyZombiePart();
		}
	}
}
