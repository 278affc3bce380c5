/*
 * The pistol weapon, with twelve rounds and one reaction for each of six body parts. A reaction
 * counts a shot, forces aggressive idle and spends a round. The impact records a bullet against
 * the damage info of the part hit, logs the shot and plays the pistol sound.
 */
using System;

[System.Serializable]
public class ZGItemPistol : ZGItemWeapon
{
    public ZGItemPistol()
    {
        m_szName = "Pistol";
        m_szActualName = "Pistol";
        m_szDescription =
            "My own pistol, I got it from Wood when I joined their group.  He said I'd need that for protection.  I had not fired a single shot before we got here.";
        SetAmmo(12);
        // m_iLevel is not assigned in this constructor, so the refill, unlock and research costs
        // scale with whatever level the base constructors leave in it.
        m_iRefillCost = 25 * m_iLevel;
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;

        SetIcon("Pistol");

        AddReaction("Head", 50, 0, 50, "pistol_head", 0, 0, 0, ZGGame.Target_Head, 0, 250, 1.2f);
        AddReaction("Chest", 50, 0, 50, "pistol_torso", -3, -1, 0, ZGGame.Target_Torso);
        AddReaction("Left Arm", 50, 0, 50, "pistol_leftarm", -3, -1, 0, ZGGame.Target_LeftArm, -25, 100, 1.2f);
        AddReaction("Right Arm", 50, 0, 50, "pistol_rightarm", -3, -1, 0, ZGGame.Target_RightArm, 25, 100, 1.2f);
        AddReaction("Left Leg", 50, 0, 50, "pistol_leftleg", -3, -1, 0, ZGGame.Target_LeftLeg, -25, -30, 1.2f);
        AddReaction("Right Leg", 50, 0, 50, "pistol_rightleg", -3, -1, 0, ZGGame.Target_RightLeg, 25, -30, 1.2f);
    }

    public override void DoWeaponImpact(int iTarget)
    {
        // The target id picks which body part's bullet counter grows. An id that matches none of
        // the six parts adds no bullet, but the shot is still logged and the sound still plays.
        if (iTarget == ZGGame.Target_Head)
        {
            ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iBullets++;
            // Only a head hit also reports the pistol kill type to the player info.
            ZGPlayerInfo.GetInstance().SeeKillType("PistolKill");
        }
        else if (iTarget == ZGGame.Target_Torso)
            ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iBullets++;
        else if (iTarget == ZGGame.Target_LeftArm)
            ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iBullets++;
        else if (iTarget == ZGGame.Target_RightArm)
            ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iBullets++;
        else if (iTarget == ZGGame.Target_LeftLeg)
            ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iBullets++;
        else if (iTarget == ZGGame.Target_RightLeg)
            ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets++;

        Boo.Lang.Builtins.print("fire pistol");
        m_Game.PlayItemSound(m_Game.m_AssetsDB.m_PistolSound);
    }

    public override void OnDoReaction(ZGReaction reaction)
    {
        // m_iBulletsShot counts every fired reaction, separately from the per-part bullet counters
        // raised on impact.
        ZGPlayerInfo.GetInstance().m_iBulletsShot++;
        ZGGame.GetInstance().m_bForceAgressiveIdle = true;
        ConsumeAmmo();
    }
}
