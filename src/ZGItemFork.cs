/*
 * Sets up the fork as a level-3 object with three mood reactions and one advanced reaction.
 * HasEnoughArmsForReaction decides which arm each reaction needs from whether it is the advanced
 * reaction and how its mood requirement compares with 50.
 */
using System;

[System.Serializable]
public class ZGItemFork : ZGItemObject
{
	public ZGItemFork()
	{
		m_szName = "Fork";
		m_szActualName = "Fork";
		m_szDescription = "An ordinary metal fork.  I found a bunch of them in the dining area, which is pretty usual.  Nothing special about this item.";
		m_iLevel = 3;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Fork");
		AddReaction("Agressive", 20f, 23f, 50f, "fork_angry", 0f, 1f, 1f);
		AddReaction("Passive", 80f, 23f, 50f, "fork_good", 1f, 2f, 0f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "fork_middle", 0f, 1f, 1f);
		CreateAdvancedReaction("Advanced", "The specimen must have had experience doing melee attacks with the stick and the bone to properly use the fork as a weapon.", 13f, 43f, 75f, new UnityScript.Lang.Array(new object[] { "StickObject_Advanced", "Bone_Advanced" }), "fork_adv", 0f, 1f, 2f);
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The left arm is required by the advanced reaction and by any reaction whose mood
		// requirement is not exactly 50.
		if (reaction == m_AdvancedReaction || (reaction.m_fMoodRequirement != 50))
		{
			if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}

		if (reaction != m_AdvancedReaction)
		{
			// The right arm is required by non-advanced reactions at 50 or above. So a requirement
			// of 20 needs only the left arm, 50 only the right, and 80 both.
			if (!(reaction.m_fMoodRequirement < 50) && (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0))
			{
				return false;
			}
		}

		return true;
	}
}
