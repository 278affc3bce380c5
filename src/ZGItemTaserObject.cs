/*
 * Defines the taser as a usable object at level 5 with three reactions and an advanced one, and
 * decides from arm health which of them can be used. It sets no ammo and overrides no reaction
 * hook.
 */
using System;
using Boo.Lang;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemTaserObject : ZGItemObject
{
	public ZGItemTaserObject()
	{
		m_szName = "TaserObject";
		m_szActualName = "Taser";
		m_szDescription = "A taser that I found on a dead security agent in the north wing of the complex.";
		m_iLevel = 5;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("TaserObject");
		AddReaction("Agressive", 15, 0, 90, "taserobject_angry", -2, 0, 0);
		AddReaction("Passive", 85, 90, 50, "taserobject_good", -1, 2, 0);
		AddReaction("Neutral", 50, 0, 50, "taserobject_middle", -1, 1, 0);
		CreateAdvancedReaction("Advanced", "The specimen must have been tased all over his body to understand the device and replicate the behaviour.", 0, 100, 10, new Array("Taser_Agressive", "Taser_Neutral", "Taser_Passive"), "taserobject_adv", -2, 1, 0);
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		bool returnValue;
		// A right arm at health 0 blocks every reaction. Otherwise, only a non-advanced reaction
		// with a mood requirement above 50 also needs the left arm. With the left arm at 0, a
		// requirement of 51 is refused, while a requirement of 50 or the advanced reaction is
		// allowed.
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
			returnValue = false;
		else
			if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement > 50 && ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
				returnValue = false;
			else
				returnValue = true;
		return returnValue;
	}
}
