/*
 * Shows bullet, arrow, nail and slash decals on the right forearm once each damage count reaches
 * two, reading the shared right-arm damage record on every apply.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipDecalsRightForearm : ZGMovieClipZombiePart
{
	public GameObject pistol3;
	public GameObject arrow3;
	public GameObject nail3;
	public GameObject slash3;
	
	public override void ApplyZombiePart()
	{
		// Hidden only when right-arm health is zero or less; a ripped-off arm alone does not hide
		// it.
		SetActiveRecursively(gameObject, ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth > 0);
		
		if (gameObject.active)
		{
			SetActiveRecursively(arrow3, ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iArrows >= 2);
			// Bullets and rifle shots are summed, so one bullet plus one rifle shot shows pistol3.
			SetActiveRecursively(pistol3, ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iBullets + ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iRifleShots  >= 2);
			SetActiveRecursively(nail3, ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iNails >= 2);
			SetActiveRecursively(slash3, ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iSlashes >= 2);
		}
	}
}
