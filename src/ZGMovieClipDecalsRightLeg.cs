/*
 * Toggles the right-leg damage decals to match the counts in the shared player-info right-leg
 * record, and re-evaluates them each time the base class applies the part. The decal layer is
 * visible only while the leg has health and has not been ripped off. Each weapon type then has up
 * to three decals, lit at one, two and three hits, so they add up rather than replace each other.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipDecalsRightLeg : ZGMovieClipZombiePart
{
	public GameObject pistol1;
	public GameObject pistol2;
	public GameObject pistol3;
	public GameObject machinegun;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject nail1;
	public GameObject nail2;
	public GameObject nail3;
	public GameObject slash1;
	public GameObject slash2;
	public GameObject slash3;
	public GameObject rifle1;
	public GameObject rifle2;
	public GameObject rifle3;
	
	public override void ApplyZombiePart()
	{
		// Both conditions matter: a ripped-off leg hides all its decals even if its health is
		// still positive.
		SetActiveRecursively(gameObject, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth > 0
										 && !ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff);
		
		if (gameObject.active)
		{
			// Example: m_iArrows of 1 shows arrow1 only and turns arrow2 and arrow3 off, so the
			// decals always track the current count.
			SetActiveRecursively(arrow1, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iArrows >= 1);
			SetActiveRecursively(arrow2, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iArrows >= 2);
			SetActiveRecursively(arrow3, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iArrows >= 3);
			SetActiveRecursively(pistol1, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets >= 1);
			SetActiveRecursively(pistol2, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets >= 2);
			SetActiveRecursively(pistol3, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets >= 3);
			// Machine-gun bursts have a single decal here, lit from the first burst.
			SetActiveRecursively(machinegun, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iMGBursts >= 1);
			SetActiveRecursively(nail1, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iNails >= 1);
			SetActiveRecursively(nail2, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iNails >= 2);
			SetActiveRecursively(nail3, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iNails >= 3);
			SetActiveRecursively(slash1, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes >= 1);
			SetActiveRecursively(slash2, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes >= 2);
			SetActiveRecursively(slash3, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes >= 3);
			// Rifle shots are counted separately on the leg, not added to bullets as on the arms.
			SetActiveRecursively(rifle1, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots >= 1);
			SetActiveRecursively(rifle2, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots >= 2);
			SetActiveRecursively(rifle3, ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots >= 3);
		}
	}
}
