/*
 * Defines the taser weapon at level 5 (unlock 250, research 500 and 1250) with three torso
 * reactions. It sets no ammo, spends none and has no impact effect of its own, and every reaction
 * forces the aggressive idle.
 */
using System;

[System.Serializable]
public class ZGItemTaser : ZGItemWeapon
{
	public ZGItemTaser()
	{
		m_szName = "Taser";
		m_szActualName = "Taser";
		m_szDescription = "A taser that I found on a dead security agent in the north wing of the complex.  I suppose he didn't expect the troublemakers would be zombies...";
		m_iLevel = 5;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Taser");
		AddReaction("Agressive", 0, 0, 50, "taser_angry", -2, 0, 1, ZGGame.Target_Torso);
		AddReaction("Passive", 100, 0, 50, "taser_good", -2, 0, 1, ZGGame.Target_Torso);
		AddReaction("Neutral", 50, 0, 50, "taser_middle", -2, 0, 1, ZGGame.Target_Torso);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
