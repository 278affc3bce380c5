/*
 * A level-4 pie weapon with four ammo and three head-targeted reactions. Performing a reaction
 * forces aggressive idle and spends one pie. The impact marks the head as hit by a pie and plays a
 * sound fetched from the game's pie sound container.
 */
using System;

[System.Serializable]
public class ZGItemPie : ZGItemWeapon
{
    public ZGItemPie()
    {
        m_szName = "Pie";
        m_szActualName = "Pie";
        m_szDescription =
            "A box of pies.  It was in one of the kitchen's freezers.  It actually smells pretty good.  I might keep one for myself.";
        m_iLevel = 4;
        m_iUnlockCost = 50 * m_iLevel;
        m_iResearchCost1 = 100 * m_iLevel;
        m_iResearchCost2 = 250 * m_iLevel;
        SetAmmo(4);
        // Level 4 gives a refill cost of 100, next to the unlock cost of 200 and research costs of
        // 400 and 1000 above.
        m_iRefillCost = 25 * m_iLevel;

        SetIcon("Pie");

        AddReaction("Agressive", 10, 0, 50, "pie_angry", -1, 1, 2, ZGGame.Target_Head);
        AddReaction("Passive", 90, 0, 50, "pie_good", -1, 1, 2, ZGGame.Target_Head);
        AddReaction("Neutral", 50, 0, 50, "pie_middle", -1, 1, 2, ZGGame.Target_Head);
    }

    public override void DoWeaponImpact(int iTarget)
    {
        ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bHasPie = true;
        // The pie sound sits on a component of the sound container object, not in the assets
        // database the other weapons use, so it is looked up and cast on each impact.
        ZGSoundContainerPie soundcontainer = (ZGSoundContainerPie) m_Game.m_SoundContainer.GetComponent(typeof(ZGSoundContainerPie));
        m_Game.PlayItemSound(soundcontainer.m_PieSound);
    }

    public override void OnDoReaction(ZGReaction reaction)
    {
        ZGGame.GetInstance().m_bForceAgressiveIdle = true;
        ConsumeAmmo();
    }
}
