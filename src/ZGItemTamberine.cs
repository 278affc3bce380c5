/*
 * Defines the tambourine object at level 2 (unlock 100, research 200 and 500) with three reactions
 * and an advanced one. The advanced call passes a UnityScript Array holding one string. The object
 * sets no ammo and never consumes any.
 */
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemTamberine : ZGItemObject
{
	public ZGItemTamberine()
	{
		m_szName = "Tamberine";
		m_szActualName = "Tambourine";
		m_szDescription = "A tambourine that Wood's men found on a surface patrol.  The report said it was found in the hand of a zombie wearing a marching band uniform.  How did the zombie get here, in the middle of nowhere?";
		m_iLevel = 2;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Tamberine");
		AddReaction("Agressive", 20, 22, 50, "tambourine_angry", 1, 1, 0);
		AddReaction("Passive", 80, 31, 50, "tambourine_good", 2, 1, 0);
		AddReaction("Neutral", 50, 0, 50, "tambourine_middle", 2, 1, 0);
		CreateAdvancedReaction("Advanced", "The specimen must have used the drum properly before using this new instrument as it should.", 90, 51, 50, new Array("Drum_Advanced"), "tambourine_adv", 3, 2, 0);
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		bool returnValue;
		// Checks only the right arm and ignores the reaction argument. With right-arm health at 0,
		// every reaction, the advanced one included, is refused; the left arm plays no part.
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
			returnValue = false;
		else
			returnValue = true;
		return returnValue;
	}
}
