/*
 * Shows the left arm only while its health is above 0 and it is not ripped off, then sets its
 * decals from the left arm's damage counts.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipDecalsLeftArm : ZGMovieClipZombiePart
{
	public GameObject pistol1;
	public GameObject pistol2;
	public GameObject machinegun;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject nail1;
	public GameObject nail2;
	public GameObject slash1;
	public GameObject slash2;

	public override void ApplyZombiePart()
	{
		SetActiveRecursively(gameObject, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth > 0 && !ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_bRippedOff);
		// When the arm is hidden, its decals are skipped and keep whatever state they had until
		// the arm shows again.
		if (gameObject.active) {
			SetActiveRecursively(arrow1, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iArrows >= 1);
			// The second decal of each pair needs 3 hits, not 2: with 2 arrows, only arrow1 shows.
			SetActiveRecursively(arrow2, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iArrows >= 3);
			// Bullets and rifle shots count together for the pistol decals: 2 bullets plus 1 rifle
			// shot sum to 3, which shows both.
			SetActiveRecursively(pistol1, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iBullets + ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iRifleShots >= 1);
			SetActiveRecursively(pistol2, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iBullets + ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iRifleShots >= 3);
			SetActiveRecursively(machinegun, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iMGBursts >= 1);
			SetActiveRecursively(nail1, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iNails >= 1);
			SetActiveRecursively(nail2, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iNails >= 3);
			SetActiveRecursively(slash1, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iSlashes >= 1);
			SetActiveRecursively(slash2, ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iSlashes >= 3);
		}
	}
}
