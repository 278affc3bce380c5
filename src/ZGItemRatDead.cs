/*
 * The dead rat as a food item that sets no ammo, with three basic reactions, an advanced one and
 * costs scaled by the inherited level.
 */
using System;

[System.Serializable]
public class ZGItemRatDead : ZGItemFood
{
    public ZGItemRatDead()
    {
        m_szName = "RatDead";
        m_szActualName = "Rat\n(Dead)";
        m_szDescription = "A dead rat.  I've seen a lot of them in the complex, especially in the lower floors...not sure why.";
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;

        SetIcon("RatDead");

        AddReaction("Agressive", 40, 0, 50, "dead_rat_angry", 0, 0, 2);
        AddReaction("Passive", 59, 0, 50, "dead_rat_good", 0, 1, 0);
        AddReaction("Neutral", 50, 0, 50, "dead_rat_middle", 0, 0, 1);
        CreateAdvancedReaction("Advanced", string.Empty, 68, 25, 50, null, "dead_rat_adv", 0, 2, 0);
    }

    public override bool HasEnoughArmsForReaction(ZGReaction reaction)
    {
        if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0) return false;

        // The same arm rule as the live rat applies: the advanced reaction and those with a mood
        // requirement above 50 also need a left arm with nonzero health. A reaction at 50 needs
        // only the right arm.
        if (reaction == m_AdvancedReaction || reaction.m_fMoodRequirement > 50)
            if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0) return false;

        return true;
    }
}
