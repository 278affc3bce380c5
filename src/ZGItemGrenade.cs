/*
 * Sets up the grenade as a level-5 weapon with three rounds of ammo and two reactions: one at the
 * torso and one at the ground. DoWeaponImpact branches on the target. A ground blast destroys both
 * legs; a torso blast destroys the arms and head. Each blast then adds random wound tallies to the
 * body-part damage records in ZGPlayerInfo, increments the cut-limb count and records a kill type.
 * Any other target leaves everything unchanged.
 */
using System;

[System.Serializable]
public class ZGItemGrenade : ZGItemWeapon
{
	public ZGItemGrenade()
	{
		m_szName = "Grenade";
		m_szActualName = "Grenade";
		m_szDescription = "A set of grenades that I got from south wing's security office.  I bet Wood would have wanted those if he had known they were there but...well...finders, keepers.";
		m_iLevel = 5;
		// Level 5 gives refill 125, unlock 250, research 500 and 1250.
		SetAmmo(3);
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Grenade");
		AddReaction("Torso", 50f, 0.0f, 50f, "grenade_arms", 0.0f, 0.0f, 0.0f, ZGGame.Target_Torso);
		// The legs reaction targets the ground, not a leg, which is what sends the impact into the
		// incapacitate branch.
		AddReaction("Legs", 50f, 0.0f, 50f, "grenade_legs", 0.0f, 0.0f, 0.0f, ZGGame.Target_Ground);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		if (iTarget == ZGGame.Target_Ground)
		{
			// Setting health to zero on both legs is what the arm and jaw checks in other items
			// read as a lost limb.
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth = 0;
			
			// Destroyed parts get RandomInt(3) plus one per wound kind, one more than the
			// bystander parts receive for the same roll.
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iBullets += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iRifleShots += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iSlashes += Maths.RandomInt(3) + 1;

			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes += Maths.RandomInt(3) + 1;

			// Incremented once for each of the two legs destroyed.
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;

			// The head takes only a RandomInt(2) slash tally, a smaller roll than the other parts.
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes += Maths.RandomInt(2);
			
			// The torso and arms are not destroyed here, so they only get unshifted random
			// tallies, including machine-gun bursts that the legs in this branch do not get.
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iBullets += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iRifleShots += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iSlashes += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iMGBursts += Maths.RandomInt(3);

			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iBullets += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iRifleShots += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iSlashes += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iMGBursts += Maths.RandomInt(3);
			
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iBullets += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iRifleShots += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iSlashes += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iMGBursts += Maths.RandomInt(3);
			
			// Both branches add exactly one shotgun shot to the torso.
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iShotgunShots++;

			ZGPlayerInfo.GetInstance().SeeKillType("GrenadeIncapacitate");
		}
		else if (iTarget == ZGGame.Target_Torso)
		{
			// A torso hit destroys three parts, both arms and the head, so three cut limbs are
			// counted below.
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iHealth = 0;
			
			// Unlike the ground branch, the head here gets a RandomInt(3) plus one slash tally
			// because it was destroyed.
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes += Maths.RandomInt(3) + 1;
			
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iBullets += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iRifleShots += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iSlashes += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iMGBursts += Maths.RandomInt(3) + 1;
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iShotgunShots++;

			// The legs survive a torso blast and get unshifted random tallies across all four
			// wound kinds.
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iMGBursts += Maths.RandomInt(3);

			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iBullets += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iRifleShots += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iSlashes += Maths.RandomInt(3);
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iMGBursts += Maths.RandomInt(3);

			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;

			// The kill type differs by branch: GrenadeKill here, GrenadeIncapacitate for the
			// ground blast.
			ZGPlayerInfo.GetInstance().SeeKillType("GrenadeKill");
		}
	}
}
