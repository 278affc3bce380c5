/*
 * Defines the stick as a usable object with three ammo. Only its advanced reaction consumes ammo,
 * and every reaction is refused once the left arm's health reaches 0. m_iLevel is not assigned
 * here, so the costs use its existing value.
 */
using System;
using Boo.Lang;

[System.Serializable]
public class ZGItemStickObject : ZGItemObject
{
	public ZGItemStickObject()
	{
		m_szName = "StickObject";
		m_szActualName = "Stick";
		m_szDescription = "A simple wooden stick.  I got it 2 floors down in an area that was in construction.";
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetAmmo(3);
		m_iRefillCost = 25 * m_iLevel;
		SetIcon("Stick");
		AddReaction("Agressive", 42, 0, 50, "stick_angry", -1, 0, 1);
		AddReaction("Passive", 58, 0, 50, "stick_good", -1, 1, 0);
		AddReaction("Neutral", 50, 0, 50, "stick_middle", 1, 0, 1);
		CreateAdvancedReaction("Advanced", "", 25, 22, 50, null, "stick_adv", 1, 1, 1);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// Compares by reference, so only the instance stored in m_AdvancedReaction spends ammo.
		if (reaction == m_AdvancedReaction)
			ConsumeAmmo();
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		bool returnValue;
		if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			returnValue = false;
		else
			returnValue = true;
		return returnValue;
	}
}
