/*
 * The dead puppy as a level-4 food item that sets no ammo, with three basic reactions and an
 * advanced reaction whose string array names the live puppy's advanced reaction. It has no
 * reaction hook of its own; it overrides only the arm check.
 */
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemPuppyDead : ZGItemFood
{
    public ZGItemPuppyDead()
    {
        m_szName = "PuppyDead";
        m_szActualName = "Puppy\n(Dead)";
        m_szDescription =
            "A dead dog.  I've found a couple in the complex.  I feel a bit better experimenting with dogs if they're already dead.  This is far from an ideal research project.";
        m_iLevel = 4;
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;

        SetIcon("DogDead");

        AddReaction("Agressive", 17, 0, 50, "dead_dog_angry", -1, 0, 1);
        AddReaction("Passive", 81, 33, 40, "dead_dog_good", 0, 1, 1);
        AddReaction("Neutral", 50, 0, 50, "dead_dog_middle", 0, 1, 1);
        CreateAdvancedReaction("Advanced",
                               "The specimen must have heard and imitated a barking dog to try to solicit a response from the dead dog.",
                               91, 53, 50, new Array("PuppyAlive_Advanced"), "dead_dog_adv", 0, 3, 0);
    }

    public override bool HasEnoughArmsForReaction(ZGReaction reaction)
    {
        if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0) return false;

        // Here the left arm is needed at a mood requirement of 50 and above, the reverse of the
        // live puppy's below-50 rule. A reaction at exactly 50 therefore needs both arms.
        if (reaction == m_AdvancedReaction || reaction.m_fMoodRequirement >= 50)
            if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0) return false;

        return true;
    }
}
