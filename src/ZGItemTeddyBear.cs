/*
 * Defines the teddy bear object at level 4 with three ammo (refill 100), three reactions and an
 * advanced one. Only non-advanced reactions whose mood requirement is below 50 spend ammo, and
 * every reaction needs a living right arm.
 */
using System;
using Boo.Lang;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemTeddyBear : ZGItemObject
{
	public ZGItemTeddyBear()
	{
		m_szName = "TeddyBear";
		m_szActualName = "Teddy\nBear";
		m_szDescription = "A cute teddy bear.  I found it on a bed in east wing.  The contrast between this teddy bear here and the monsters I'm experimenting with is quite dramatic.";
		m_iLevel = 4;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetAmmo(3);
		m_iRefillCost = 25 * m_iLevel;
		SetIcon("TeddyBear");
		AddReaction("Agressive", 10, 0, 85, "teddybear_angry", 0, 1, 1);
		AddReaction("Passive", 90, 35, 30, "teddybear_good", 1, 2, 0);
		AddReaction("Neutral", 50, 0, 50, "teddybear_middle", 2, 1, 0);
		CreateAdvancedReaction("Advanced", "The specimen must have calmly felt the softness of the rat and bunny to appreciate this new type of softness.", 92, 90, 15, new Array("RatAlive_Advanced", "BunnyAlive_Advanced"), "teddybear_adv", 3, 2, 0);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// The test is strictly below 50, so a requirement of exactly 50 costs nothing. The
		// advanced reaction is also free, whatever its requirement.
		if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement < 50)
			ConsumeAmmo();
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		bool returnValue;
		// Only right-arm health matters; the reaction argument is ignored.
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
			returnValue = false;
		else
			returnValue = true;
		return returnValue;
	}
}
