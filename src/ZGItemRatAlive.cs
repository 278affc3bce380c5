/*
 * Live rats as a food item with three rations, three basic reactions and an advanced reaction; its
 * costs scale with the inherited level. Feeding reactions record kills and pounds of food fed, and
 * each spends one rat.
 */
using System;

[System.Serializable]
public class ZGItemRatAlive : ZGItemFood
{
    public ZGItemRatAlive()
    {
        m_szName = "RatAlive";
        m_szActualName = "Rat\n(Alive)";
        m_szDescription = "Some living rats.  There are plenty of those crawling around the complex.";
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;
        SetAmmo(3);
        m_iRefillCost = 25 * m_iLevel;

        SetIcon("RatAlive");

        AddReaction("Agressive", 30, 0, 50, "live_rat_angry", 2, -1, -3);
        AddReaction("Passive", 70, 0, 50, "live_rat_good", 1, 0, 1);
        AddReaction("Neutral", 50, 0, 50, "live_rat_middle", 1, -1, -2);
        CreateAdvancedReaction("Advanced", string.Empty, 80, 30, 40, null, "live_rat_adv", 2, 2, 1);
    }

    public override void OnDoReaction(ZGReaction reaction)
    {
        // Only non-advanced reactions with a mood requirement of 50 or less feed. Each counts a
        // kill and spends a rat, adding 1 pound below 50 and 0.3 pounds at exactly 50.
        if (reaction != m_AdvancedReaction)
            if (reaction.m_fMoodRequirement <= 50)
            {
                ZGPlayerInfo.GetInstance().m_iAnimalsKilled++;
                if (reaction.m_fMoodRequirement < 50)
                    ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 1;
                else
                    ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.3f;
                ConsumeAmmo();
            }
    }

    public override bool HasEnoughArmsForReaction(ZGReaction reaction)
    {
        if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0) return false;

        // The left arm is needed only for the advanced reaction and for mood requirements above
        // 50, which are exactly the reactions that do not feed.
        if (reaction == m_AdvancedReaction || reaction.m_fMoodRequirement > 50)
            if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0) return false;

        return true;
    }
}
