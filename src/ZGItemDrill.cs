/*
 * Sets up the drill as a level-2 weapon with a single head reaction. Its impact marks the head as
 * drilled and records the drill kill type.
 */
using System;

[System.Serializable]
public class ZGItemDrill : ZGItemWeapon
{
	public ZGItemDrill()
	{
		m_szName = "Drill";
		m_szActualName = "Drill";
		m_szDescription = "A cordless drill I found in one of the tool storage rooms.  I couldn't find the battery charger but I think the battery will be fine for a while.";
		m_iLevel = 2;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Drill");
		AddReaction("Head", 50f, 0.0f, 50f, "drill", 0.0f, 0.0f, 0.0f, ZGGame.Target_Head, 0.0f, 275f, 1.7f);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		// iTarget is ignored; the only reaction registered targets the head.
		ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bDrilled = true;
		ZGPlayerInfo.GetInstance().SeeKillType("DrillKill");
	}
}
