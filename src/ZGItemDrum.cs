/*
 * Sets up the drum as a level-3 object with three mood reactions and one advanced reaction. Before
 * a reaction is allowed, HasEnoughArmsForReaction checks which arms are still working.
 */
using System;

[System.Serializable]
public class ZGItemDrum : ZGItemObject
{
	public ZGItemDrum()
	{
		m_szName = "Drum";
		m_szActualName = "Drum";
		m_szDescription = "A small drum on a stand.  I found it in a locker room with some other marching band gear, mostly uniforms.  Maybe the military team was gonna rehearse their routines.";
		m_iLevel = 3;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Drum");
		AddReaction("Agressive", 19f, 26f, 50f, "drum_angry", 1f, 1f, 0f);
		AddReaction("Passive", 81f, 26f, 50f, "drum_good", 2f, 1f, 0f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "drum_middle", 1f, 2f, 0f);
		CreateAdvancedReaction("Advanced", "The specimen must have passively handled the wooden stick to know how a similar stick can be used on the drum.", 88f, 62f, 50f, null, "drum_adv", 3f, 2f, 0f);
	}

	/// <summary>
	/// The left arm is required for every reaction. The right arm is also required, but only for
	/// non-advanced reactions whose mood requirement is 50 or lower.
	/// </summary>
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}

		if (reaction != m_AdvancedReaction)
		{
			// For example, a non-advanced reaction with m_fMoodRequirement 81 passes with a dead
			// right arm, while one at 50 fails.
			if (!(reaction.m_fMoodRequirement > 50) && (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0))
			{
				return false;
			}
		}

		return true;
	}
}
