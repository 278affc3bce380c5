/*
 * Defines a shotgun weapon. Its hits record damage on the shared player-info singleton, and each
 * of its reactions spends one shell. DoWeaponImpact marks the struck part as shot and, for the
 * head, arms and legs, as ripped off, then plays the shotgun sound. OnEndReaction turns those hits
 * into zeroed limb health, cut-limb counts and seen kill types. OnDoReaction counts the shot,
 * forces the aggressive idle on the game instance and consumes ammo.
 */
using System;

[System.Serializable]
public class ZGItemShotgun : ZGItemWeapon
{
	public ZGItemShotgun()
	{
		m_szName = "Shotgun";
		m_szActualName = "Shotgun";
		m_szDescription = "A 12-gauge shotgun.  Another one of Wood's weapons which was left at my disposal for my research.  That's a brutal weapon that will rip limbs off the specimens.";
		m_iLevel = 3;
		// Every cost scales with m_iLevel, so the level assignment must come first: at level 3
		// this gives unlock 150, research 300 and 750, and refill 75.
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		// Eight shells; each OnDoReaction call spends one.
		SetAmmo(8);
		m_iRefillCost = 25 * m_iLevel;
		SetIcon("Shotgun");
		// Head
		AddReaction("Head", 50, 0, 50, "shotgun_head", 0, 0, 0, ZGGame.Target_Head, 0, 300, 1.2f);
		// Gut
		AddReaction("Gut", 50, 0, 50, "shotgun_gut", -3, 0, 0, ZGGame.Target_Torso);
		// Left Arm
		AddReaction("Left Arm", 50, 0, 50, "shotgun_leftarm", -2, -1, 0, ZGGame.Target_LeftArm, -150, 100, 1.2f);
		// Right Arm
		AddReaction("Right Arm", 50, 0, 50, "shotgun_rightarm", -2, -1, 0, ZGGame.Target_RightArm, 150, 100, 1.2f);
		// Legs
		AddReaction("Legs", 50, 0, 50, "shotgun_legs", 0, 0,  0, ZGGame.Target_Legs, 0, -70, 1.2f);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		// Limb part death affects
		if (iTarget == ZGGame.Target_Head) {
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iShotgunShots++;
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bRippedOff = true;
		} else if (iTarget == ZGGame.Target_Torso)
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iShotgunShots++;
		else if (iTarget == ZGGame.Target_LeftArm) {
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iShotgunShots++;
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_bRippedOff = true;
		} else if (iTarget == ZGGame.Target_RightArm) {
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iShotgunShots++;
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_bRippedOff = true;
		} else if (iTarget == ZGGame.Target_Legs) {
			// A legs hit rips off one leg at a time: the first marks the left leg, and a later
			// one, with the left already gone, marks the right. Leg hits add no shotgun-shot
			// count.
			if (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff)
				ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff = true;
			else
				ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff = true;
		} 
		
		// Runs for every target value, including the torso and any unmatched value; the sound
		// comes from the ZGSoundContainerShotgun component on the game's sound container, fetched
		// on each call.
		m_Game.PlaySFXSound((m_Game.m_SoundContainer.GetComponent(typeof(ZGSoundContainerShotgun)) as ZGSoundContainerShotgun).m_ShotgunSound);
	}

	public override void OnEndReaction(ZGReaction reaction)
	{
		// Torso reactions fall through every branch, so a gut shot leaves health, the cut-limb
		// count and kill types untouched.
		int iTarget = reaction.m_iTarget;
		if (iTarget == ZGGame.Target_Head) {
			ZGPlayerInfo.GetInstance().SeeKillType("ShotgunKill");
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		} else if (iTarget == ZGGame.Target_LeftArm) {
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		} else if (iTarget == ZGGame.Target_RightArm) {
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		} else if (iTarget == ZGGame.Target_Legs) {
			// Legs end both legs at once, so the cut-limb counter rises by two here, against one
			// for the head or an arm.
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().SeeKillType("ShotgunIncapacitate");
		}
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// Runs on every reaction, so each shot counts as a bullet and forces the aggressive idle
		// before ammo is spent.
		ZGPlayerInfo.GetInstance().m_iBulletsShot++;
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		// Consume
		ConsumeAmmo();
	}
}
