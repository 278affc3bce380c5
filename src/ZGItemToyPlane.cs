/*
 * Defines the toy plane object with three reactions and an advanced one. m_iLevel is not assigned,
 * so the costs use its existing value. The object sets no ammo and spends none.
 */
using System;
using Boo.Lang;

[System.Serializable]
public class ZGItemToyPlane : ZGItemObject
{
	public ZGItemToyPlane()
	{
		m_szName = "ToyPlane";
		m_szActualName = "Toy\nPlane";
		m_szDescription = "A controller guided toy plane.  It was on the floor in a big empty hangar next to a few dead men.  Hard to say what happened there.";
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Plane");
		AddReaction("Agressive", 29, 0, 50, "plane_angry", -2, 0, 1);
		AddReaction("Passive", 71, 6, 50, "plane_good", 2, 2, 0);
		AddReaction("Neutral", 50, 0, 50, "plane_middle", 2, 1, 0);
		CreateAdvancedReaction("Advanced", "", 20, 37, 50, null, "plane_adv", -1, 1, 1);
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		bool returnValue;
		// Only a non-advanced reaction with a mood requirement below 50 needs the left arm. At
		// exactly 50, or for the advanced reaction, a left arm at health 0 is still allowed.
		if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement < 50 && ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			returnValue = false;
		else
			returnValue = true;
		return returnValue;
	}
}
