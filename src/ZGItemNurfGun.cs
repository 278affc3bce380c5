/*
 * A level-2 toy weapon item: its constructor fills in the texts, costs, icon and three
 * torso-targeted reactions. Both the impact hook and the reaction hook set the game's forced
 * aggressive-idle flag. Only the impact plays the gun sound, and no ammo is set or consumed.
 */
using System;

[System.Serializable]
public class ZGItemNurfGun : ZGItemWeapon
{
    public ZGItemNurfGun()
    {
        m_szName = "NurfGun";
        m_szActualName = "Toy\nGun";
        m_szDescription =
            "A toy gun.  Oddly enough, I found it in one of the military quarters, next to a dismantled AK-47.  I wish I knew how to put that weapon back together.";
        m_iLevel = 2;
        // With m_iLevel at 2, these give an unlock cost of 100 and research costs of 200 and 500.
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;

        SetIcon("NurfGun");

        AddReaction("Agressive", 25, 0, 50, "nurfgun_angry", -1, 0, 1, ZGGame.Target_Torso);
        AddReaction("Passive", 75, 0, 50, "nurfgun_good", -1, 0, 1, ZGGame.Target_Torso);
        AddReaction("Neutral", 50, 0, 50, "nurfgun_middle", -1, 0, 1, ZGGame.Target_Torso);
    }

    public override void DoWeaponImpact(int iTarget)
    {
        ZGGame.GetInstance().m_bForceAgressiveIdle = true;
        m_Game.PlayItemSound(m_Game.m_AssetsDB.m_NurfGunSound);
    }

    public override void OnDoReaction(ZGReaction reaction)
    {
        ZGGame.GetInstance().m_bForceAgressiveIdle = true;
    }
}
