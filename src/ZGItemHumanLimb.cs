/*
 * Sets up the human meat as a level-5 food item with four rounds of ammo, three mood reactions and
 * one advanced reaction. Each non-advanced reaction uses one round and adds four to the player's
 * pounds of food fed. Both arms are needed, except that the advanced reaction needs only the right
 * arm.
 */
using System;

[System.Serializable]
public class ZGItemHumanLimb : ZGItemFood
{
	public ZGItemHumanLimb()
	{
		m_szName = "HumanLimb";
		m_szActualName = "Human\nMeat";
		m_szDescription = "Human meat...whether Wood and his men wanted to help me or not, they do now...";
		m_iLevel = 5;
		// Level 5 gives refill 125, unlock 250, research 500 and 1250.
		SetAmmo(4);
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("HumanLimb");
		AddReaction("Agressive", 10f, 0.0f, 50f, "human_angry", 0.0f, -3f, -3f);
		AddReaction("Passive", 90f, 0.0f, 50f, "human_good", 3f, 0.0f, -3f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "human_middle", 3f, -1f, -2f);
		CreateAdvancedReaction("Advanced", "The specimen must have developed certain human behaviors like sharing and patience.", 100f, 100f, 0.0f, new UnityScript.Lang.Array(new object[] { "ChocolateBar_Advanced", "ChunkOfMeat_Advanced" }), "human_adv", 0f, 3f, 0f);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// The advanced reaction neither uses ammo nor counts as feeding.
		if (reaction != m_AdvancedReaction)
		{
			ConsumeAmmo();
			// Four non-advanced reactions, one per round of ammo, add 16 to the pounds-fed total.
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 4;
		}
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The right arm is required for every reaction; the left arm is required only for
		// non-advanced ones.
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}

		if (reaction != m_AdvancedReaction)
		{
			if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}

		return true;
	}
}
