/*
 * The live puppy as a level-4 food item with a single ammo, three basic reactions and an advanced
 * reaction whose string array names the four microphone reactions. Non-advanced reactions with a
 * mood requirement below 50 use up the puppy and count an animal kill. The arm check demands both
 * arms for those reactions and for the advanced one.
 */
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class ZGItemPuppyAlive : ZGItemFood
{
    public ZGItemPuppyAlive()
    {
        m_szName = "PuppyAlive";
        m_szActualName = "Puppy\n(Alive)";
        m_szDescription =
            "A dog I found in east wing.  I know there are others in the complex because I hear barking sometimes.  I hate doing tests with dogs, I love dogs...";
        m_iLevel = 4;
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;
        SetAmmo(1);
        m_iRefillCost = 25 * m_iLevel;

        SetIcon("DogAlive");

        AddReaction("Agressive", 5, 0, 50, "alive_dog_angry", -2, -1, 0);
        AddReaction("Passive", 86, 70, 20, "alive_dog_good", 2, 1, 0);
        AddReaction("Neutral", 50, 0, 50, "alive_dog_middle", 1, 1, 1);
        CreateAdvancedReaction("Advanced",
                               "The specimen must have regained an awareness of his vocal cords by FULLY using the microphone.",
                               85, 87, 15, new Array(new object[] {"Mic_Passive", "Mic_Neutral", "Mic_Agressive", "Mic_Advanced"}),
                               "alive_dog_adv", 1, 2, 0);
    }

    public override void OnDoReaction(ZGReaction reaction)
    {
        // The advanced reaction, and any reaction with a mood requirement of 50 or more, leave the
        // ammo and the kill count untouched.
        if (reaction != m_AdvancedReaction)
            if (reaction.m_fMoodRequirement < 50)
            {
                ConsumeAmmo();
                ZGPlayerInfo.GetInstance().m_iAnimalsKilled++;
            }
    }

    public override bool HasEnoughArmsForReaction(ZGReaction reaction)
    {
        if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0) return false;

        // For example, a reaction with m_fMoodRequirement 30 needs both arms, while one at 60
        // needs only the right arm.
        if (reaction == m_AdvancedReaction || reaction.m_fMoodRequirement < 50)
            if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0) return false;

        return true;
    }
}
