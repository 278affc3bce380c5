using System;

[System.Serializable]
public class ZGItemRifle : ZGItemWeapon
{
    public ZGItemRifle()
    {
        m_szName = "Rifle";
        m_szActualName = "Rifle";
        m_szDescription =
            "A rifle I found, mounted on a wall rack, in some kind of showcase room where there were mounted deer heads and trophies.  Surely it belonged to a hunting fanatic.";
        // Level 2 gives unlock 100, research 200 and 500, and refill 50 for the ten rounds.
        m_iLevel = 2;
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;
        SetAmmo(10);
        m_iRefillCost = 25 * m_iLevel;

        SetIcon("Rifle");

        AddReaction("Head", 50, 0, 50, "rifle_head", 0, 0, 0, ZGGame.Target_Head, -100, 250, 1.2f);
        AddReaction("Chest", 50, 0, 50, "rifle_torso", -3, -1, 0, ZGGame.Target_Torso, -100, 100, 1.2f);
        AddReaction("Left Arm", 50, 0, 50, "rifle_leftarm", -3, -1, 0, ZGGame.Target_LeftArm, -50, 100, 1.2f);
        AddReaction("Right Arm", 50, 0, 50, "rifle_rightarm", -3, -1, 0, ZGGame.Target_RightArm, 50, 100, 1.2f);
        AddReaction("Left Leg", 50, 0, 50, "rifle_leftleg", -3, -1, 0, ZGGame.Target_LeftLeg, -100, 0, 1.2f);
        AddReaction("Right Leg", 50, 0, 50, "rifle_rightleg", -3, -1, 0, ZGGame.Target_RightLeg, 100, 0, 1.2f);
    }

    public override void DoWeaponImpact(int iTarget)
    {
        // Raises the rifle-shot counter of the part hit. A head hit also registers the rifle kill
        // type. An iTarget matching no target changes no counter but still plays the sound.
        if (iTarget == ZGGame.Target_Head)
        {
            ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iRifleShots++;
            ZGPlayerInfo.GetInstance().SeeKillType("RifleKill");
        }
        else if (iTarget == ZGGame.Target_Torso)
            ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iRifleShots++;
        else if (iTarget == ZGGame.Target_LeftArm)
            ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iRifleShots++;
        else if (iTarget == ZGGame.Target_RightArm)
            ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iRifleShots++;
        else if (iTarget == ZGGame.Target_LeftLeg)
            ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iRifleShots++;
        else if (iTarget == ZGGame.Target_RightLeg)
            ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots++;

        // GetComponent returns null when the sound container lacks this component. The sound
        // lookup below would then throw.
        ZGSoundContainerRifle soundcontainer = (ZGSoundContainerRifle) m_Game.m_SoundContainer.GetComponent(typeof(ZGSoundContainerRifle));
        m_Game.PlayItemSound(soundcontainer.m_RifleSound);
    }

    public override void OnDoReaction(ZGReaction reaction)
    {
        // One bullet is counted and one round used per reaction, whichever part was targeted.
        ZGPlayerInfo.GetInstance().m_iBulletsShot++;
        ZGGame.GetInstance().m_bForceAgressiveIdle = true;
        ConsumeAmmo();
    }
}
