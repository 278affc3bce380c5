/*
 * Sets up the eggs as a level-2 thrown weapon with twelve rounds of ammo and three head-targeted
 * reactions. Each reaction forces aggressive idle and uses ammo. The impact flags the head as
 * egged and plays the egg sound.
 */
using System;

[System.Serializable]
public class ZGItemEggs : ZGItemWeapon
{
	public ZGItemEggs()
	{
		m_szName = "Eggs";
		m_szActualName = "Eggs";
		m_szDescription = "A pack of eggs I got from the kitchen's refrigerator.  I wouldn't try to eat those, I've had expired eggs before, it's not an experience I want to have again.";
		m_iLevel = 2;
		// Level 2 gives refill 50, unlock 100, research 200 and 500.
		SetAmmo(12);
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Egg");
		AddReaction("Agressive", 30f, 0.0f, 50f, "egg_angry", -1f, 0.0f, 1f, ZGGame.Target_Head);
		AddReaction("Passive", 70f, 0.0f, 50f, "egg_good", -1f, 0.0f, 1f, ZGGame.Target_Head);
		AddReaction("Neutral", 50f, 0.0f, 50f, "egg_middle", -1f, 0.0f, 1f, ZGGame.Target_Head);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bHasEgg = true;
		// The egg sound comes from a ZGSoundContainerEggs component found on the game's sound
		// container object.
		ZGSoundContainerEggs container = m_Game.m_SoundContainer.GetComponent(typeof(ZGSoundContainerEggs)) as ZGSoundContainerEggs;
		m_Game.PlayItemSound(container.m_EggSound);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// ConsumeAmmo is called on every reaction, so each throw uses one of the eggs.
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		ConsumeAmmo();
	}
}
