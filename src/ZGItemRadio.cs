/*
 * The level-3 radio object, with three basic reactions and an advanced reaction whose string array
 * names the four music player reactions. It refuses music playback for every reaction. It requires
 * a left arm for the advanced reaction and for those with a mood requirement below 50.
 */
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemRadio : ZGItemObject
{
    public ZGItemRadio()
    {
        m_szName = "Radio";
        m_szActualName = "Radio";
        m_szDescription =
            "A small radio. After Pvt. Nagato fixed it, we've lost all communications so it was sitting there, collecting dust.  I brought it here for some tests with the specimens.";
        m_iLevel = 3;
        // Level 3 gives an unlock cost of 150 and research costs of 300 and 750.
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;

        SetIcon("Radio");

        AddReaction("Agressive", 18, 25, 50, "radio_angry", -1, 1, 0);
        AddReaction("Passive", 88, 12, 50, "radio_good", 0, 2, 0);
        AddReaction("Neutral", 50, 0, 50, "radio_middle", 1, 1, 0);
        CreateAdvancedReaction("Advanced",
                               "The specimen must have FULLY experienced the music player item to instinctively seek variety in music.",
                               90, 75, 50, new Array(new object[] {"IPod_Neutral", "IPod_Passive", "IPod_Agressive", "IPod_Advanced"}),
                               "radio_adv", 2, 3, 0);
    }

    public override bool CanPlayMusicForReaction(ZGReaction reaction)
    {
        // Returns false whatever the reaction, so the radio never passes this music check.
        return false;
    }

    public override bool HasEnoughArmsForReaction(ZGReaction reaction)
    {
        if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0) return false;

        if (reaction == m_AdvancedReaction || reaction.m_fMoodRequirement < 50)
            if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0) return false;

        return true;
    }
}
