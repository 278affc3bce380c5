/*
 * The level-2 rubber duck object, with three basic reactions and an advanced reaction whose string
 * array names the live rat's advanced reaction. Its checks require a working right arm for any
 * reaction, and a working jaw for every reaction except the advanced one.
 */
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemRubberDuck : ZGItemObject
{
    public ZGItemRubberDuck()
    {
        m_szName = "RubberDuck";
        m_szActualName = "Rubber\nDuck";
        m_szDescription =
            "A yellow rubber duck.  I found it in a bathtub in east wing.  I like to think it belonged to big badass military man who then went to his quarters and played with rubber ducks in his bath, it always makes me chuckle.";
        m_iLevel = 2;
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;

        SetIcon("RubberDuck");

        AddReaction("Agressive", 36, 0, 54, "duck_angry", -1, 0, 1);
        AddReaction("Passive", 64, 4, 50, "duck_good", 1, 1, 0);
        AddReaction("Neutral", 50, 0, 50, "duck_middle", 1, 0, 1);
        CreateAdvancedReaction("Advanced",
                               "The specimen must have aquired an advanced familiarity with small squeaky things like the rat.",
                               79, 24, 50, new Array("RatAlive_Advanced"), "duck_adv", 2, 3, 0);
    }

    public override bool HasEnoughArmsForReaction(ZGReaction reaction)
    {
        // No duck reaction depends on the left arm's health.
        if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0) return false;

        return true;
    }

    public override bool HasJawForReaction(ZGReaction reaction)
    {
        // The advanced reaction skips the jaw check, so it stays available when the jaw is at zero
        // health; every other reaction needs nonzero jaw health.
        if (reaction != m_AdvancedReaction)
            if (ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0) return false;

        return true;
    }
}
