/// <summary>
/// Defines a level 4 melee weapon whose reactions target the head, either arm or both legs.
/// DoWeaponImpact marks the struck part as ripped off in the player info and plays a limb rip clip.
/// OnEndReaction applies the lasting result: it zeroes limb health, counts cut limbs and registers
/// kill types. OnDoReaction only forces an aggressive idle. Zero arm health is what the food and
/// object items' HasEnoughArmsForReaction checks look for, so a cut arm can block their reactions.
/// </summary>
[System.Serializable]
public class ZGItemMachete : ZGItemWeapon
{
	public ZGItemMachete()
	{
		m_szName = "Machete";	
		m_szActualName = "Machete"; 	
		m_szDescription = "A machete that was brought back by Wood's men.  From the report, they found it nearby on a corpse.  It's hard to imagine you could survive with only a machete.";
		m_iLevel = 4;
		// Level 4 gives unlock 200 and research 400 and 1000.
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Machete");

		AddReaction ("Head", 50,					0, 	50, "machete_head",		0, 						0, 					0,	
					ZGGame.Target_Head,				0, 320, 1.31f);
		AddReaction ("Left Arm", 50,				0, 	50, "machete_leftarm",	-2, 					-1, 				0,	
					ZGGame.Target_LeftArm, 			-100, 100, 1.2f);
		AddReaction ("Right Arm", 50,				0, 	50, "machete_rightarm", 	-2, 					-1, 				0,
					ZGGame.Target_RightArm, 		100, 100, 1.2f);
		AddReaction ("Legs", 50,					0, 	50, "machete_legs", 		-0, 					-0, 				0,	
					ZGGame.Target_Legs,   			0, -30, 1.2f);
	}


	//
	//	Called when a weapon has hit the target and damage has to be applied
	//	
	public override void DoWeaponImpact ( int iTarget )
	{
		if (iTarget == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bRippedOff = true;
		}
		else if (iTarget == ZGGame.Target_Torso)
		{
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_bRippedOff = true;
		}
		else if (iTarget == ZGGame.Target_LeftArm)
		{
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_bRippedOff = true;
		}
		else if (iTarget == ZGGame.Target_RightArm)
		{
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_bRippedOff = true;
		}
		else if (iTarget == ZGGame.Target_Legs)
		{
			// Both legs share one target. The first hit marks the right leg, and a hit after the
			// right leg is already off marks the left.
			if (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff)
			{
				ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff = true;
			}
			else
			{
				ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff = true;
			}
		}
	
		m_Game.PlayItemSound( m_Game.m_LimbRipSounds.GetValue() as UnityEngine.AudioClip );
	}



	public override void OnEndReaction	( ZGReaction reaction )
	{
		int iTarget = reaction.m_iTarget;
	
		if ( iTarget == ZGGame.Target_Head)
		{
			// The head cut registers the kill type and counts as one cut limb, but it leaves every
			// health value as it was.
			ZGPlayerInfo.GetInstance().SeeKillType("MacheteKill");
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}	
		else if ( iTarget == ZGGame.Target_LeftArm)
		{
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}
		else if ( iTarget == ZGGame.Target_RightArm)
		{
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}
		else if ( iTarget == ZGGame.Target_Legs)
		{
			// Cutting the legs zeroes both legs at once and adds two to m_iCutLimbs, against one
			// for an arm or the head.
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			ZGPlayerInfo.GetInstance().SeeKillType ( "MacheteIncapacitate");
		}	
	}

	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
