/// <summary>
/// Defines a level 4 firearm with 30 rounds and six body part reactions. Each reaction's
/// OnDoReaction adds three to the bullets shot, forces an aggressive idle and calls ConsumeAmmo
/// three times. DoWeaponImpact adds one burst to the struck part's damage record and plays the
/// machine gun sound. A head hit also registers the MachineGunKill type right at impact.
/// </summary>
[System.Serializable]
public class ZGItemMachineGun : ZGItemWeapon
{
	public ZGItemMachineGun()
	{
		m_szName = "MachineGun";	
		m_szActualName = "Machine\nGun"; 	
		m_szDescription = "A machine gun.  I'm not used handling such weapons but I'll do my best.  When I talked to Wood about getting more weapons, he didn't like the idea but told me I could have one of those from the armory in west wing.";
		m_iLevel = 4;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetAmmo (30);
		// Level 4 gives a refill cost of 100, unlock 200, and research 400 and 1000.
		m_iRefillCost = 25 * m_iLevel;				
		SetIcon("MachineGun");

		AddReaction ("Head", 50,					0,	50, "machinegun_head",		0, 						0, 					0,	
					ZGGame.Target_Head,				0, 300, 1.2f);
		// Only the chest reaction leaves out the three trailing numbers that the other targets
		// pass.
		AddReaction ("Chest", 50,					0, 	50, "machinegun_torso",		-3, 					-1, 				0,	
					ZGGame.Target_Torso);
		AddReaction ("Left Arm", 50,				0, 	50, "machinegun_leftarm",	-3, 					-1, 				0,	
					ZGGame.Target_LeftArm, 			-25, 100, 1.2f);
		AddReaction ("Right Arm", 50,				0, 50, "machinegun_rightarm", -3, 					-1, 				0,
					ZGGame.Target_RightArm, 		25, 100, 1.2f);
		AddReaction ("Left Leg", 50,				0, 50, "machinegun_leftleg",	-3, 					-1, 				0,	
					ZGGame.Target_LeftLeg,   		-25, -30, 1.2f);
		AddReaction ("Right Leg", 50,				0, 50, "machinegun_rightleg",	-3, 					-1, 				0, 
					ZGGame.Target_RightLeg,  		25, -30, 1.2f);
	}


	//
	//	Called when a weapon has hit the target and damage has to be applied
	//	
	public override void DoWeaponImpact ( int iTarget )
	{
		if (iTarget == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iMGBursts++;
			ZGPlayerInfo.GetInstance().SeeKillType("MachineGunKill");
		}
		else if (iTarget == ZGGame.Target_Torso)
		{
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iMGBursts++;
		}
		else if (iTarget == ZGGame.Target_LeftArm)
		{
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iMGBursts++;
		}
		else if (iTarget == ZGGame.Target_RightArm)
		{
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iMGBursts++;
		}
		else if (iTarget == ZGGame.Target_LeftLeg)
		{
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iMGBursts++;
		}
		else if (iTarget == ZGGame.Target_RightLeg)
		{
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iMGBursts++;
		}
	
		m_Game.PlayItemSound( ((ZGSoundContainerMachineGun)m_Game.m_SoundContainer.GetComponent( typeof(ZGSoundContainerMachineGun) )).m_MachineGunSound );
	}



	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		ZGPlayerInfo.GetInstance().m_iBulletsShot += 3;
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		// The three calls match the three bullets counted above; if each call spends one round, a
		// full load of 30 covers ten reactions.
		ConsumeAmmo();
		ConsumeAmmo();
		ConsumeAmmo();
	}

}
